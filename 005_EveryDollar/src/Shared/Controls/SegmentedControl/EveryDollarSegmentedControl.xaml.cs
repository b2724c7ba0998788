/*
 * A segmented selector view that turns a bound list of EveryDollarSegmentedControlItem into
 * per-segment display records and tracks which one is selected. When ItemSource, the selected
 * index or a colour or stroke setting changes, OnPropertyChanged rebuilds SegmentedControlItems,
 * and when ItemSource changes it also sets each segment's equal width share. A tap on a segment's
 * Border reads that segment's index, stores it in SelectedSegmentIndex, which triggers the
 * rebuild, and then raises SelectionChanged with the index and label.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Converters;
using Microsoft.Maui.Layouts;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using static EveryDollar.Shared.Controls.SegmentedControl.EveryDollarSegmentedControl.SegmentedControlItem;

namespace EveryDollar.Shared.Controls.SegmentedControl;

public partial class EveryDollarSegmentedControl : ContentView, IDisposable
{
    /// <summary>
    /// Raised after each tap on a Border segment, carrying the selected index and that segment's
    /// name.
    /// </summary>
    public event EventHandler<SegmentSelectionChangeEventArgs> SelectionChanged;

    /// <summary>
    /// The caller's list of segments, which is the source of truth from which SegmentedControlItems
    /// is rebuilt.
    /// </summary>
    public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IList<EveryDollarSegmentedControlItem>),
        typeof(EveryDollarSegmentedControl), default(IList<EveryDollarSegmentedControlItem>),
        BindingMode.TwoWay);

    /// <summary>
    /// Written by OnPropertyChanged as a relative basis that gives every segment the same share of
    /// the width.
    /// </summary>
    public static readonly BindableProperty ItemSizePercentageProperty = BindableProperty.Create(nameof(ItemSizePercentage), typeof(FlexBasis),
        typeof(EveryDollarSegmentedControl), null, BindingMode.TwoWay);

    public static readonly BindableProperty StrokeThicknessProperty = BindableProperty.Create(nameof(StrokeThickness), typeof(double),
        typeof(EveryDollarSegmentedControl), 2.0, BindingMode.TwoWay);

    /// <summary>
    /// The display records that OnPropertyChanged derives from ItemSource, one per source item and
    /// in the same order.
    /// </summary>
    public static readonly BindableProperty SegmentedControlItemsProperty = BindableProperty.Create(nameof(SegmentedControlItems), typeof(IList<SegmentedControlItem>),
        typeof(EveryDollarSegmentedControl), default(IList<EveryDollarSegmentedControl.SegmentedControlItem>), BindingMode.TwoWay);

    /// <summary>
    /// A zero-based position into ItemSource; the segment at this index is the one marked selected.
    /// </summary>
    public static readonly BindableProperty SelectedSegmentIndexProperty = BindableProperty.Create(nameof(SelectedSegmentIndex), typeof(int),
        typeof(EveryDollarSegmentedControl), 0, BindingMode.TwoWay);

    public static readonly BindableProperty SelectedSegmentTextColorProperty = BindableProperty.Create(nameof(SelectedSegmentTextColor), typeof(Color),
        typeof(EveryDollarSegmentedControl), RdsColors.Neutral220.ToColor(), BindingMode.TwoWay);

    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color),
        typeof(EveryDollarSegmentedControl), RdsColors.Neutral220.ToColor(), BindingMode.TwoWay);

    public static readonly BindableProperty TextSizeProperty = BindableProperty.Create(nameof(TextSize), typeof(double),
        typeof(EveryDollarSegmentedControl), RdsFontSize.Headline6.ToFontSize(), BindingMode.TwoWay);

    public static readonly BindableProperty SegmentBackgroundColorProperty = BindableProperty.Create(nameof(SegmentBackgroundColor), typeof(Color),
        typeof(EveryDollarSegmentedControl), RdsColors.BlackAlpha50.ToColor(), BindingMode.TwoWay);

    public static readonly BindableProperty SelectedSegmentColorProperty = BindableProperty.Create(nameof(SelectedSegmentColor), typeof(Color),
        typeof(EveryDollarSegmentedControl), RdsColors.Primary60.ToColor(), BindingMode.TwoWay);

    public IList<EveryDollarSegmentedControlItem> ItemSource
    {
        get => (IList<EveryDollarSegmentedControlItem>)GetValue(ItemSourceProperty);
        set => SetValue(ItemSourceProperty, value);
    }

    public FlexBasis ItemSizePercentage
    {
        get => (FlexBasis)GetValue(ItemSizePercentageProperty);
        set => SetValue(ItemSizePercentageProperty, value);
    }

    public double StrokeThickness
    {
        get => (double)GetValue(StrokeThicknessProperty);
        set => SetValue(StrokeThicknessProperty, value);
    }

    public IList<SegmentedControlItem> SegmentedControlItems
    {
        get => (IList<SegmentedControlItem>)GetValue(SegmentedControlItemsProperty);
        set => SetValue(SegmentedControlItemsProperty, value);
    }

    public int SelectedSegmentIndex
    {
        get => (int)GetValue(SelectedSegmentIndexProperty);
        set => SetValue(SelectedSegmentIndexProperty, value);
    }

    public Color SelectedSegmentTextColor
    {
        get => (Color)GetValue(SelectedSegmentTextColorProperty);
        set => SetValue(SelectedSegmentTextColorProperty, value);
    }

    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    public double TextSize
    {
        get => (double)GetValue(TextSizeProperty);
        set => SetValue(TextSizeProperty, value);
    }

    public Color SegmentBackgroundColor
    {
        get => (Color)GetValue(SegmentBackgroundColorProperty);
        set => SetValue(SegmentBackgroundColorProperty, value);
    }

    public Color SelectedSegmentColor
    {
        get => (Color)GetValue(SelectedSegmentColorProperty);
        set => SetValue(SelectedSegmentColorProperty, value);
    }

    public EveryDollarSegmentedControl()
    {
        InitializeComponent();
    }

    public IAsyncRelayCommand OnSegmentTappedCommand { get; }

    private void OnSegmentTapped(object sender, EventArgs e)
    {
        // Only taps raised by a Border are handled; any other sender is ignored.
        if (sender is not Border border) return;

        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            // The border's first behavior must be a TapGestureBehavior whose ElementId holds the
            // segment index as text; a failed cast or parse goes to the error handler.
            var newIndex =
                int.Parse(((TapGestureBehavior)border.Behaviors[0]).ElementId);
            // Setting the bindable property raises OnPropertyChanged, so SegmentedControlItems
            // already reflects the new selection when the event below reads it.
            SelectedSegmentIndex = newIndex;
        });

        // This runs after the wrapped block returns and reports the index as it then stands, with
        // the label taken from the rebuilt records.
        SelectionChanged?.Invoke(this, new SegmentSelectionChangeEventArgs()
        {
            SegmentId = SelectedSegmentIndex, SegmentLabel = SegmentedControlItems[SelectedSegmentIndex].Name
        });
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // With no ItemSource, neither the records nor the segment width are computed.
        if (ItemSource is null) return;

        if (propertyName is
            nameof(ItemSource) or
            nameof(SelectedSegmentIndex) or
            nameof(SelectedSegmentColor) or
            nameof(StrokeThickness) or
            nameof(SegmentBackgroundColor) or
            nameof(SelectedSegmentTextColor) or
            nameof(TextColor))
        {
            // Example: with three source items and SelectedSegmentIndex 1, the records get Ids 0
            // to 2, only Id 1 is selected and only Id 2 is last. A per-item SelectedTextColor
            // overrides the control-wide one. Assigning SegmentedControlItems fires this method
            // again, but its name is not in the list above, so the rebuild does not repeat.
            SegmentedControlItems = ItemSource.Select((x, i) => new SegmentedControlItem()
            {
                Id = i,
                Name = x.Text ?? string.Empty,
                IsSelected = i == SelectedSegmentIndex,
                SelectedColor = SelectedSegmentColor,
                SegmentColor = SegmentBackgroundColor,
                SelectedTextColor = x.SelectedTextColor ?? SelectedSegmentTextColor,
                SegmentTextColor = TextColor,
                IsLast = i == ItemSource.Count - 1,
                StrokeThickness = StrokeThickness
            }).ToList();
        }

        if (propertyName == nameof(ItemSource))
        {
            // Each segment gets 1/count of the width, so four items give 0.25. A count of zero
            // yields 0 rather than dividing by zero.
            var itemSize = ItemSource.Count == 0 ? 0f : 1f / ItemSource.Count;

            ItemSizePercentage = new FlexBasis(itemSize, true);
        }
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// Immutable per-segment view data. Its colour getters resolve the selected or unselected
    /// variant from IsSelected, so the bound view does not have to choose.
    /// </summary>
    public record SegmentedControlItem
    {
        private readonly string name;
        private readonly Color segmentColor;
        private readonly Color segmentTextColor;

        public int Id { get; init; }
        public required string Name { get => name; init => name = value; }
        public required double StrokeThickness { get; init; }
        public required bool IsSelected { get; init; }
        public required Color SelectedColor { get; init; }
        /// <summary>
        /// When selected, this returns SelectedColor and the value set at init is not used.
        /// </summary>
        public required Color SegmentColor { get => IsSelected ? SelectedColor : segmentColor; init => segmentColor = value; }
        /// <summary>
        /// When selected, this returns SelectedTextColor in place of the normal text colour.
        /// </summary>
        public required Color SegmentTextColor { get => IsSelected ? SelectedTextColor : segmentTextColor; init => segmentTextColor = value; }
        public required Color SelectedTextColor { get; set; }
        public required bool IsLast { get; init; }
        /// <summary>
        /// Every segment except the last gets a right margin equal to the stroke thickness, so a
        /// stroke of 2 gives Thickness(0, 0, 2, 0) and the last segment gets none.
        /// </summary>
        public Thickness BorderMargin => IsLast ? new Thickness(0, 0, 0, 0) : new Thickness(0, 0, StrokeThickness, 0);
    }
}
