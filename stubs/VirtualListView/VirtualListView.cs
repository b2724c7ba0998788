// Stand-in for VirtualListView's control (not served): shows the global header, each section of
// its Adapter (header template, items through ItemTemplate or ItemTemplateSelector, footer
// template) and the global footer, or EmptyView when there are no items, in a MAUI StackLayout
// inside a ScrollView inside a RefreshView; rebuilt when the adapter invalidates its data.
using System.Windows.Input;
using Microsoft.Maui.Adapters;

namespace Microsoft.Maui.Controls;

public abstract class VirtualListViewItemTemplateSelector
{
    public abstract DataTemplate SelectTemplate(object item, int sectionIndex, int itemIndex);
}

/// <summary>The view an item template makes for one row.</summary>
public class VirtualViewCell : ContentView
{
}

public class VirtualListView : ContentView
{
    public static readonly BindableProperty AdapterProperty = Create(nameof(Adapter), typeof(IVirtualListViewAdapter), null, OnAdapterChanged);
    public static readonly BindableProperty ItemTemplateProperty = Create(nameof(ItemTemplate), typeof(DataTemplate));
    public static readonly BindableProperty ItemTemplateSelectorProperty = Create(nameof(ItemTemplateSelector), typeof(VirtualListViewItemTemplateSelector));
    public static readonly BindableProperty SectionHeaderTemplateProperty = Create(nameof(SectionHeaderTemplate), typeof(DataTemplate));
    public static readonly BindableProperty SectionFooterTemplateProperty = Create(nameof(SectionFooterTemplate), typeof(DataTemplate));
    public static readonly BindableProperty GlobalHeaderProperty = Create(nameof(GlobalHeader), typeof(View));
    public static readonly BindableProperty GlobalFooterProperty = Create(nameof(GlobalFooter), typeof(View));
    public static readonly BindableProperty EmptyViewProperty = Create(nameof(EmptyView), typeof(View));
    /// <summary>
    /// SelectionMode is stored but nothing in this stub reads it, so rows cannot be selected,
    /// unlike VirtualListView, which lets rows be selected in this mode.
    /// </summary>
    public static readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), typeof(SelectionMode), SelectionMode.None);
    public static readonly BindableProperty IsRefreshEnabledProperty = Create(nameof(IsRefreshEnabled), typeof(bool), false, (l, _, n) => l.refreshView.IsEnabled = (bool)n!);
    public static readonly BindableProperty RefreshAccentColorProperty = Create(nameof(RefreshAccentColor), typeof(Color), null, (l, _, n) => l.refreshView.RefreshColor = (Color?)n);
    public static readonly BindableProperty RefreshCommandProperty = Create(nameof(RefreshCommand), typeof(ICommand));
    public static readonly BindableProperty VerticalScrollbarVisibilityProperty = Create(nameof(VerticalScrollbarVisibility), typeof(ScrollBarVisibility), ScrollBarVisibility.Default, (l, _, n) => l.scrollView.VerticalScrollBarVisibility = (ScrollBarVisibility)n!);
    public static readonly BindableProperty HorizontalScrollbarVisibilityProperty = Create(nameof(HorizontalScrollbarVisibility), typeof(ScrollBarVisibility), ScrollBarVisibility.Default, (l, _, n) => l.scrollView.HorizontalScrollBarVisibility = (ScrollBarVisibility)n!);

    private readonly RefreshView refreshView = new() { IsEnabled = false };
    private readonly ScrollView scrollView = new();
    private readonly VerticalStackLayout rows = new() { Spacing = 0 };
    private List<(DataTemplate Template, View View)> cells = new();

    public VirtualListView()
    {
        scrollView.Content = rows;
        refreshView.Content = scrollView;
        // The refresh command is given the action that ends the pull-to-refresh indicator.
        refreshView.Command = new Command(() =>
        {
            Action completion = () => refreshView.IsRefreshing = false;
            if (RefreshCommand?.CanExecute(completion) == true)
            {
                RefreshCommand.Execute(completion);
            }
            else
            {
                completion();
            }
        });
        Content = refreshView;
    }

    public IVirtualListViewAdapter? Adapter { get => (IVirtualListViewAdapter?)GetValue(AdapterProperty); set => SetValue(AdapterProperty, value); }

    public DataTemplate? ItemTemplate { get => (DataTemplate?)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

    public VirtualListViewItemTemplateSelector? ItemTemplateSelector { get => (VirtualListViewItemTemplateSelector?)GetValue(ItemTemplateSelectorProperty); set => SetValue(ItemTemplateSelectorProperty, value); }

    public DataTemplate? SectionHeaderTemplate { get => (DataTemplate?)GetValue(SectionHeaderTemplateProperty); set => SetValue(SectionHeaderTemplateProperty, value); }

    public DataTemplate? SectionFooterTemplate { get => (DataTemplate?)GetValue(SectionFooterTemplateProperty); set => SetValue(SectionFooterTemplateProperty, value); }

    public View? GlobalHeader { get => (View?)GetValue(GlobalHeaderProperty); set => SetValue(GlobalHeaderProperty, value); }

    public View? GlobalFooter { get => (View?)GetValue(GlobalFooterProperty); set => SetValue(GlobalFooterProperty, value); }

    public View? EmptyView { get => (View?)GetValue(EmptyViewProperty); set => SetValue(EmptyViewProperty, value); }

    public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }

    public bool IsRefreshEnabled { get => (bool)GetValue(IsRefreshEnabledProperty); set => SetValue(IsRefreshEnabledProperty, value); }

    public Color? RefreshAccentColor { get => (Color?)GetValue(RefreshAccentColorProperty); set => SetValue(RefreshAccentColorProperty, value); }

    public ICommand? RefreshCommand { get => (ICommand?)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }

    public ScrollBarVisibility VerticalScrollbarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollbarVisibilityProperty); set => SetValue(VerticalScrollbarVisibilityProperty, value); }

    public ScrollBarVisibility HorizontalScrollbarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollbarVisibilityProperty); set => SetValue(HorizontalScrollbarVisibilityProperty, value); }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName is nameof(ItemTemplate) or nameof(ItemTemplateSelector) or nameof(SectionHeaderTemplate) or nameof(SectionFooterTemplate)
            or nameof(GlobalHeader) or nameof(GlobalFooter) or nameof(EmptyView))
        {
            Build();
        }
    }

    private static void OnAdapterChanged(VirtualListView list, object? oldValue, object? newValue)
    {
        if (oldValue is IVirtualListViewAdapter oldAdapter)
        {
            oldAdapter.OnDataInvalidated -= list.OnDataInvalidated;
        }

        if (newValue is IVirtualListViewAdapter newAdapter)
        {
            newAdapter.OnDataInvalidated += list.OnDataInvalidated;
        }

        list.Build();
    }

    private void OnDataInvalidated(object? sender, EventArgs e)
    {
        IDispatcher? dispatcher = null;
        try
        {
            dispatcher = Dispatching.Dispatcher.GetForCurrentThread() is null ? Application.Current?.Dispatcher : null;
        }
        catch (InvalidOperationException)
        {
        }

        if (dispatcher is null)
        {
            Build();
        }
        else
        {
            dispatcher.Dispatch(Build);
        }
    }

    /// <summary>
    /// Lays the rows out again; a row at the same position from the same template is kept and
    /// bound to its new data, as a recycling list rebinds its rows.
    /// </summary>
    private void Build()
    {
        // Every header, item and footer gets a view on each rebuild, all held in one stack inside
        // a scroll view. VirtualListView instead creates views only for rows on screen and
        // recycles them as the list scrolls.
        var next = new List<IView>();
        var made = new List<(DataTemplate Template, View View)>();
        if (GlobalHeader is not null)
        {
            next.Add(GlobalHeader);
        }

        var itemCount = 0;
        var sections = Adapter?.GetNumberOfSections() ?? 0;
        for (var section = 0; section < sections; section++)
        {
            var sectionData = Adapter!.GetSection(section);
            Add(SectionHeaderTemplate, sectionData);
            var items = Adapter.GetNumberOfItemsInSection(section);
            for (var index = 0; index < items; index++)
            {
                var item = Adapter.GetItem(section, index);
                Add(ItemTemplateSelector?.SelectTemplate(item, section, index) ?? ItemTemplate, item);
            }

            itemCount += items;
            Add(SectionFooterTemplate, sectionData);
        }

        if (itemCount == 0 && EmptyView is not null)
        {
            next.Add(EmptyView);
        }

        if (GlobalFooter is not null)
        {
            next.Add(GlobalFooter);
        }

        cells = made;
        if (!next.SequenceEqual(rows.Children))
        {
            rows.Children.Clear();
            foreach (var row in next)
            {
                rows.Children.Add(row);
            }
        }

        void Add(DataTemplate? template, object? data)
        {
            if (template is null)
            {
                return;
            }

            var view = made.Count < cells.Count && cells[made.Count].Template == template
                ? cells[made.Count].View
                : template.CreateContent() as View;
            if (view is not null)
            {
                view.BindingContext = data;
                made.Add((template, view));
                next.Add(view);
            }
        }
    }

    private static BindableProperty Create(string name, Type type, object? defaultValue = null, Action<VirtualListView, object?, object?>? changed = null) =>
        BindableProperty.Create(name, type, typeof(VirtualListView), defaultValue,
            propertyChanged: changed is null ? null : (b, o, n) => changed((VirtualListView)b, o, n));
}
