/*
 * Shows one step of a zigzag chart, choosing a right-hand or left-hand element by position parity
 * and hiding the connector on the last step. Whenever the position or the last-item flag changes,
 * the whole content is rebuilt, and taps on the inner circular progress bar are raised again as
 * this control's own event.
 */
using EveryDollar.Shared.Controls.Progress;

namespace EveryDollar.Domains.SmartMoney.Controls.Guides;

public class SnakeChartElement : ContentView
{
    public SnakeChartElement()
    {
        // Built first with default values (position 0, not last), so a right element with a
        // visible connector shows until bindings set the properties.
        Content = BuildSnakeChartElement();
    }

    public static readonly BindableProperty PositionProperty =
        BindableProperty.Create(nameof(Position),
            typeof(int),
            typeof(SnakeChartElement),
            default(int),
            BindingMode.TwoWay);

    public int Position
    {
        get => (int)GetValue(PositionProperty);
        set
        {
            SetValue(PositionProperty, value);

            // The derived names are raised so the override below rebuilds the content; bindings
            // that set the value through SetValue skip this setter but still raise Position's own
            // name.
            OnPropertyChanged(nameof(IsFirstItem));
            OnPropertyChanged(nameof(IsEvenItem));
        }
    }

    public static readonly BindableProperty IsLastItemProperty =
        BindableProperty.Create(nameof(IsLastItem),
            typeof(bool),
            typeof(SnakeChartElement),
            false,
            BindingMode.TwoWay);

    public bool IsLastItem
    {
        get => (bool)GetValue(IsLastItemProperty);
        set => SetValue(IsLastItemProperty, value);
    }

    private bool IsFirstItem => Position == 0;
    /// <summary>
    /// Only parity counts: 0, 2 and 4 are even, while a negative odd position gives -1 and is
    /// treated as odd.
    /// </summary>
    private bool IsEvenItem => Position % 2 == 0;

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == nameof(IsFirstItem) ||
            propertyName == nameof(IsEvenItem) ||
            propertyName == IsLastItemProperty.PropertyName ||
            propertyName == PositionProperty.PropertyName ||
            propertyName == IsLastItemProperty.PropertyName)
        {
            Content = BuildSnakeChartElement();
        }
    }

    private View BuildSnakeChartElement()
    {
        // Example: position 3 gives 3 % 2 = 1, so the left element is built; position 4 gives the
        // right one.
        if (IsEvenItem)
        {
            RightSnakeChartElement view = new()
            {
                IsConnectorVisible = !IsLastItem
            };

            view.CircularProgressBarRef.OnCircularProgressBarTapped += CircularProgressBarRefOnOnCircularProgressBarTapped;

            return view;
        }

        LeftSnakeChartElement leftView = new()
        {
            IsConnectorVisible = !IsLastItem
        };

        leftView.CircularProgressBarRef.OnCircularProgressBarTapped += CircularProgressBarRefOnOnCircularProgressBarTapped;

        return leftView;
    }

    private void CircularProgressBarRefOnOnCircularProgressBarTapped(object sender, EventArgs e)
    {
        // The sender becomes null if it is not a CircularProgressBar.
        OnSnakeChartElementTapped?.Invoke(sender as CircularProgressBar, e);
    }

    public event EventHandler OnSnakeChartElementTapped;
}
