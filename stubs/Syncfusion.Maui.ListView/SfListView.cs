// Stand-in for Syncfusion.Maui.ListView's SfListView (not served): shows the header, the
// DataSource's display items (group headers and records) and the footer through their templates,
// in a MAUI StackLayout inside a ScrollView; raises the item events the project handles and keeps
// the selection.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Syncfusion.Maui.DataSource.Extensions;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/maui", "Syncfusion.Maui.ListView")]

namespace Syncfusion.Maui.ListView;

public class SfListView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = Create(nameof(ItemsSource), typeof(IEnumerable), null, (l, _, n) => l.DataSource.Source = (IEnumerable?)n);
    public static readonly BindableProperty ItemTemplateProperty = Create(nameof(ItemTemplate), typeof(DataTemplate));
    public static readonly BindableProperty SelectedItemTemplateProperty = Create(nameof(SelectedItemTemplate), typeof(DataTemplate));
    public static readonly BindableProperty HeaderTemplateProperty = Create(nameof(HeaderTemplate), typeof(DataTemplate));
    public static readonly BindableProperty FooterTemplateProperty = Create(nameof(FooterTemplate), typeof(DataTemplate));
    public static readonly BindableProperty GroupHeaderTemplateProperty = Create(nameof(GroupHeaderTemplate), typeof(DataTemplate));
    public static readonly BindableProperty EndSwipeTemplateProperty = Create(nameof(EndSwipeTemplate), typeof(DataTemplate));
    public static readonly BindableProperty DataSourceProperty = Create(nameof(DataSource), typeof(DataSource.DataSource), null, OnDataSourceChanged);
    public static readonly BindableProperty AutoFitModeProperty = Create(nameof(AutoFitMode), typeof(AutoFitMode), AutoFitMode.None);
    public static readonly BindableProperty ItemSizeProperty = Create(nameof(ItemSize), typeof(double), 48d);
    public static readonly BindableProperty ItemSpacingProperty = Create(nameof(ItemSpacing), typeof(Thickness), default(Thickness));
    public static readonly BindableProperty OrientationProperty = Create(nameof(Orientation), typeof(ItemsLayoutOrientation), ItemsLayoutOrientation.Vertical, (l, _, _) => l.ApplyOrientation());
    public static readonly BindableProperty IsScrollingEnabledProperty = Create(nameof(IsScrollingEnabled), typeof(bool), true, (l, _, _) => l.ApplyOrientation());
    public static readonly BindableProperty ScrollBarVisibilityProperty = Create(nameof(ScrollBarVisibility), typeof(ScrollBarVisibility), ScrollBarVisibility.Default, (l, _, n) => l.scrollView.VerticalScrollBarVisibility = l.scrollView.HorizontalScrollBarVisibility = (ScrollBarVisibility)n);
    public static readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), typeof(SelectionMode), SelectionMode.Single);
    public static readonly BindableProperty SelectionGestureProperty = Create(nameof(SelectionGesture), typeof(TouchGesture), TouchGesture.Tap);
    public static readonly BindableProperty SelectionBackgroundProperty = Create(nameof(SelectionBackground), typeof(Brush));
    public static readonly BindableProperty SelectedItemProperty = Create(nameof(SelectedItem), typeof(object), null, (l, o, n) => l.OnSelectedItemChanged(o, n), BindingMode.TwoWay);
    public static readonly BindableProperty TapCommandProperty = Create(nameof(TapCommand), typeof(ICommand));
    public static readonly BindableProperty AllowSwipingProperty = Create(nameof(AllowSwiping), typeof(bool), false);
    public static readonly BindableProperty SwipeOffsetProperty = Create(nameof(SwipeOffset), typeof(double), 100d);
    public static readonly BindableProperty DragStartModeProperty = Create(nameof(DragStartMode), typeof(DragStartMode), DragStartMode.None);
    /// <summary>
    /// This value is stored but not used. Rows are kept per item whatever the strategy, whereas
    /// Syncfusion's list reuses the views of rows scrolled out of sight.
    /// </summary>
    public static readonly BindableProperty CachingStrategyProperty = Create(nameof(CachingStrategy), typeof(CachingStrategy), CachingStrategy.RecycleTemplate);

    private readonly ListViewScrollView scrollView = new();
    private readonly VisualContainer container = new();
    private readonly Dictionary<object, ListViewItem> records = new();
    private readonly Dictionary<object, ListViewItem> groupRows = new();
    private ListViewItem? header;
    private ListViewItem? footer;
    private ListViewItem? draggedRow;
    private bool loaded;

    public SfListView()
    {
        scrollView.Content = container;
        // Every Scrolled event reports Idle, even in mid-scroll. Syncfusion's list reports its
        // dragging and fling states while moving and reports Idle once it stops.
        scrollView.Scrolled += (_, _) => ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs { ScrollState = ListViewScrollState.Idle });
        Content = scrollView;
        ItemGenerator = new ItemsGenerator(this);
        DataSource = new DataSource.DataSource();
    }

    public event EventHandler<ItemAppearingEventArgs>? ItemAppearing;

    public new event EventHandler<ListViewLoadedEventArgs>? Loaded;

    public event EventHandler<ItemSelectionChangedEventArgs>? SelectionChanged;

    public event EventHandler<ScrollStateChangedEventArgs>? ScrollStateChanged;

    /// <summary>
    /// This is the only swipe event raised here. Syncfusion's list also raises Swiping and
    /// SwipeEnded.
    /// </summary>
    public event EventHandler<SwipeStartingEventArgs>? SwipeStarting;

    public event EventHandler<ItemDraggingEventArgs>? ItemDragging;

    public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    public DataTemplate? ItemTemplate { get => (DataTemplate?)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

    public DataTemplate? SelectedItemTemplate { get => (DataTemplate?)GetValue(SelectedItemTemplateProperty); set => SetValue(SelectedItemTemplateProperty, value); }

    public DataTemplate? HeaderTemplate { get => (DataTemplate?)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }

    public DataTemplate? FooterTemplate { get => (DataTemplate?)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }

    public DataTemplate? GroupHeaderTemplate { get => (DataTemplate?)GetValue(GroupHeaderTemplateProperty); set => SetValue(GroupHeaderTemplateProperty, value); }

    public DataTemplate? EndSwipeTemplate { get => (DataTemplate?)GetValue(EndSwipeTemplateProperty); set => SetValue(EndSwipeTemplateProperty, value); }

    public DataSource.DataSource DataSource { get => (DataSource.DataSource)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }

    public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }

    public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }

    public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }

    public ItemsLayoutOrientation Orientation { get => (ItemsLayoutOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }

    public bool IsScrollingEnabled { get => (bool)GetValue(IsScrollingEnabledProperty); set => SetValue(IsScrollingEnabledProperty, value); }

    public ScrollBarVisibility ScrollBarVisibility { get => (ScrollBarVisibility)GetValue(ScrollBarVisibilityProperty); set => SetValue(ScrollBarVisibilityProperty, value); }

    public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }

    public TouchGesture SelectionGesture { get => (TouchGesture)GetValue(SelectionGestureProperty); set => SetValue(SelectionGestureProperty, value); }

    public Brush? SelectionBackground { get => (Brush?)GetValue(SelectionBackgroundProperty); set => SetValue(SelectionBackgroundProperty, value); }

    public object? SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

    public ObservableCollection<object> SelectedItems { get; } = new();

    public ICommand? TapCommand { get => (ICommand?)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }

    public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }

    public double SwipeOffset { get => (double)GetValue(SwipeOffsetProperty); set => SetValue(SwipeOffsetProperty, value); }

    public DragStartMode DragStartMode { get => (DragStartMode)GetValue(DragStartModeProperty); set => SetValue(DragStartModeProperty, value); }

    public CachingStrategy CachingStrategy { get => (CachingStrategy)GetValue(CachingStrategyProperty); set => SetValue(CachingStrategyProperty, value); }

    /// <summary>
    /// This value is stored but not used. No drag here scrolls the list near its edges, as
    /// Syncfusion's auto scroller does.
    /// </summary>
    public AutoScroller AutoScroller { get; } = new();

    public ItemsGenerator ItemGenerator { get; set; }

    internal ListViewScrollView ScrollView => scrollView;

    internal VisualContainer VisualContainer => container;

    public void ScrollTo(object item, ScrollToPosition position, bool disableAnimation = false)
    {
        if (records.TryGetValue(item, out var row))
        {
            _ = scrollView.ScrollToAsync(row, position, !disableAnimation);
        }
    }

    /// <summary>Builds the rows again from the templates.</summary>
    public void RefreshView()
    {
        records.Clear();
        groupRows.Clear();
        header = footer = null;
        Build();
    }

    /// <summary>
    /// The range and canReload are ignored. Every row is made again from the templates, not only
    /// the rows in the given range.
    /// </summary>
    public void RefreshItem(int startIndex = -1, int endIndex = -1, bool canReload = false) => RefreshView();

    public void ResetSwipeItem(bool canAnimate = true)
    {
        foreach (var swipe in container.Children.OfType<ListViewItem>().Select(item => item.Content).OfType<SwipeView>())
        {
            swipe.Close(canAnimate);
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        Build();
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName is nameof(ItemTemplate) or nameof(HeaderTemplate) or nameof(FooterTemplate) or nameof(GroupHeaderTemplate)
            or nameof(SelectedItemTemplate) or nameof(EndSwipeTemplate) or nameof(AllowSwiping) or nameof(AutoFitMode) or nameof(ItemSize) or nameof(ItemSpacing))
        {
            RefreshView();
        }
    }

    internal void OnItemTapped(ListViewItem row)
    {
        if (row.ItemType != ItemType.Record)
        {
            return;
        }

        var args = new ItemTappedEventArgs { DataItem = row.DataItem };
        if (TapCommand?.CanExecute(args) == true)
        {
            TapCommand.Execute(args);
        }

        // The project selects by tap only (SelectionGesture="Tap").
        Select(row.DataItem!);
    }

    /// <summary>A drag starts on the dragged row; over and onto other rows it reports where it is.</summary>
    internal bool OnDragged(ListViewItem row, DragAction action)
    {
        if (action == DragAction.Start)
        {
            draggedRow = row;
        }

        if (draggedRow is null)
        {
            return false;
        }

        var args = new ItemDraggingEventArgs
        {
            Action = action,
            Bounds = row.Bounds,
            DataItem = draggedRow.DataItem,
            OldIndex = DataSource.DisplayItems.IndexOf(draggedRow.DataItem!),
            NewIndex = DataSource.DisplayItems.IndexOf(row.DataItem!),
        };
        ItemDragging?.Invoke(this, args);
        if (args.Cancel || action == DragAction.Drop)
        {
            draggedRow = null;
        }

        return !args.Cancel;
    }

    internal bool OnSwipeStarting(ListViewItem row, SwipeDirection direction)
    {
        var args = new SwipeStartingEventArgs { DataItem = row.DataItem, Direction = direction };
        SwipeStarting?.Invoke(this, args);
        return !args.Cancel;
    }

    private void Select(object item)
    {
        switch (SelectionMode)
        {
            case SelectionMode.Single:
                SelectedItem = item;
                SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs());
                break;
            case SelectionMode.Multiple when SelectedItems.Remove(item):
                ShowSelection(item, false);
                SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs());
                break;
            case SelectionMode.Multiple:
                SelectedItems.Add(item);
                ShowSelection(item, true);
                SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs());
                break;
        }
    }

    private void OnSelectedItemChanged(object? oldItem, object? newItem)
    {
        SelectedItems.Clear();
        if (newItem is not null)
        {
            SelectedItems.Add(newItem);
        }

        foreach (var item in new[] { oldItem, newItem }.OfType<object>())
        {
            if (SelectedItemTemplate is null)
            {
                ShowSelection(item, item == newItem);
            }
            else if (records.Remove(item, out var row))
            {
                container.Children.Remove(row);
            }
        }

        if (SelectedItemTemplate is not null)
        {
            Build();
        }
    }

    private void ShowSelection(object item, bool selected)
    {
        if (SelectionBackground is not null && records.TryGetValue(item, out var row))
        {
            row.Background = selected ? SelectionBackground : null;
        }
    }

    private void ApplyOrientation()
    {
        var horizontal = Orientation == ItemsLayoutOrientation.Horizontal;
        container.Orientation = horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
        scrollView.Orientation = !IsScrollingEnabled ? ScrollOrientation.Neither : horizontal ? ScrollOrientation.Horizontal : ScrollOrientation.Vertical;
    }

    private static void OnDataSourceChanged(SfListView list, object? oldValue, object? newValue)
    {
        if (oldValue is DataSource.DataSource old)
        {
            old.Changed -= list.OnDataSourceRefreshed;
            old.Source = null;
        }

        if (newValue is DataSource.DataSource source)
        {
            source.Changed += list.OnDataSourceRefreshed;
            source.Source = list.ItemsSource;
        }
    }

    private void OnDataSourceRefreshed(object? sender, EventArgs e)
    {
        if (Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread() is null && AppDispatcher() is { } dispatcher)
        {
            dispatcher.Dispatch(Build);
        }
        else
        {
            Build();
        }
    }

    private static IDispatcher? AppDispatcher()
    {
        try
        {
            return Application.Current?.Dispatcher;
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }

    /// <summary>
    /// Lays out header, display items and footer; a record's row is kept while its item stays, so
    /// its view keeps its state.
    /// </summary>
    private void Build()
    {
        if (Parent is null || DataSource is null)
        {
            return;
        }

        var rows = new List<IView>();
        if (HeaderTemplate is not null)
        {
            rows.Add(header ??= ItemGenerator.CreateItem(-1, ItemType.Header, null));
        }

        var displayItems = DataSource.DisplayItems;
        var stale = new HashSet<object>(records.Keys);
        for (var index = 0; index < displayItems.Count; index++)
        {
            var item = displayItems[index];
            if (item is GroupResult)
            {
                if (GroupHeaderTemplate is not null)
                {
                    var key = ((GroupResult)item).Key ?? string.Empty;
                    if (groupRows.TryGetValue(key, out var groupRow))
                    {
                        groupRow.DataItem = groupRow.BindingContext = item;
                    }
                    else
                    {
                        groupRow = groupRows[key] = ItemGenerator.CreateItem(index, ItemType.GroupHeader, item);
                    }

                    rows.Add(groupRow);
                }

                continue;
            }

            stale.Remove(item);
            if (!records.TryGetValue(item, out var row))
            {
                row = records[item] = ItemGenerator.CreateItem(index, ItemType.Record, item);
                // This is raised once, when the row is made. Because every row is made up front,
                // it is not tied to the row scrolling into view as in Syncfusion's list.
                ItemAppearing?.Invoke(this, new ItemAppearingEventArgs { DataItem = item });
            }

            rows.Add(row);
        }

        foreach (var item in stale)
        {
            records.Remove(item);
        }

        if (FooterTemplate is not null)
        {
            rows.Add(footer ??= ItemGenerator.CreateItem(-1, ItemType.Footer, null));
        }

        if (!rows.SequenceEqual(container.Children))
        {
            container.Children.Clear();
            foreach (var row in rows)
            {
                container.Children.Add(row);
            }
        }

        if (!loaded)
        {
            // Raised once the first rows are laid out, after the page that holds the list is built.
            loaded = true;
            void RaiseLoaded() => Loaded?.Invoke(this, new ListViewLoadedEventArgs());
            if (Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread() is { } dispatcher)
            {
                dispatcher.Dispatch(RaiseLoaded);
            }
            else
            {
                RaiseLoaded();
            }
        }
    }

    internal View? CreateContent(ItemType type, object? data)
    {
        var template = type switch
        {
            ItemType.Header => HeaderTemplate,
            ItemType.Footer => FooterTemplate,
            ItemType.GroupHeader => GroupHeaderTemplate,
            _ when SelectedItemTemplate is not null && SelectedItems.Contains(data!) => SelectedItemTemplate,
            _ => ItemTemplate,
        };

        if (template is DataTemplateSelector selector)
        {
            template = selector.SelectTemplate(data, this);
        }

        // A template may wrap its view in a ViewCell, as for MAUI's ListView.
        var content = template?.CreateContent();
        return content as View ?? (content as ViewCell)?.View;
    }

    private static BindableProperty Create(string name, Type type, object? defaultValue = null,
        Action<SfListView, object?, object?>? changed = null, BindingMode mode = BindingMode.OneWay) =>
        BindableProperty.Create(name, type, typeof(SfListView), defaultValue, mode,
            propertyChanged: changed is null ? null : (b, o, n) => changed((SfListView)b, o, n));
}
