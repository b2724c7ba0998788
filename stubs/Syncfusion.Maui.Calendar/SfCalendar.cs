// Stand-in for Syncfusion.Maui.Calendar's SfCalendar (not served): shows one month as a grid of
// day cells (the month of the selected date, else of MinimumDate, else the current one); a tap on
// a day between MinimumDate and MaximumDate selects it.
using System.Collections.ObjectModel;
using System.Collections.Specialized;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/maui", "Syncfusion.Maui.Calendar")]

namespace Syncfusion.Maui.Calendar;

public enum CalendarView
{
    Month,
}

/// <summary>
/// Syncfusion's enum also has a range mode, which is not offered here.
/// </summary>
public enum CalendarSelectionMode
{
    Single,
    Multiple,
}

public class CalendarTextStyle
{
    public Color? TextColor { get; set; }

    public string? FontFamily { get; set; }

    public double FontSize { get; set; } = 14;
}

public class CalendarHeaderView
{
    public double Height { get; set; } = 50;

    public bool ShowNavigationArrows { get; set; } = true;
}

public class CalendarMonthHeaderView
{
    public CalendarTextStyle? TextStyle { get; set; }
}

public class CalendarMonthView
{
    public CalendarTextStyle? TextStyle { get; set; }

    public CalendarTextStyle? TodayTextStyle { get; set; }

    public CalendarTextStyle? SelectionTextStyle { get; set; }

    /// <summary>
    /// The style of this header is kept, but no row of weekday names is drawn above the days,
    /// unlike Syncfusion's month view.
    /// </summary>
    public CalendarMonthHeaderView HeaderView { get; } = new();

    public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Sunday;
}

public class SfCalendar : ContentView
{
    public static readonly BindableProperty SelectedDateProperty = Create(nameof(SelectedDate), typeof(DateTime?), null, BindingMode.TwoWay);
    public static readonly BindableProperty SelectedDatesProperty = Create(nameof(SelectedDates), typeof(ObservableCollection<DateTime>), null);
    public static readonly BindableProperty MinimumDateProperty = Create(nameof(MinimumDate), typeof(DateTime), DateTime.MinValue);
    public static readonly BindableProperty MaximumDateProperty = Create(nameof(MaximumDate), typeof(DateTime), DateTime.MaxValue);
    public static readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), typeof(CalendarSelectionMode), CalendarSelectionMode.Single);
    public static readonly BindableProperty SelectionBackgroundProperty = Create(nameof(SelectionBackground), typeof(Brush), null);
    public static readonly BindableProperty TodayHighlightBrushProperty = Create(nameof(TodayHighlightBrush), typeof(Brush), null);
    public static readonly BindableProperty ShowTrailingAndLeadingDatesProperty = Create(nameof(ShowTrailingAndLeadingDates), typeof(bool), true);

    /// <summary>
    /// The calendar has no header of its own. No month title or navigation arrows are drawn, and
    /// HeaderView and AllowViewNavigation are stored without being used. The shown month changes
    /// only when the selection or MinimumDate changes, whereas Syncfusion's calendar lets the user
    /// move between months.
    /// </summary>
    public SfCalendar() => Show();

    /// <summary>
    /// This value is stored but not used, so the grid always shows days. Syncfusion's calendar can
    /// also show year, decade and century views.
    /// </summary>
    public CalendarView View { get; set; }

    public bool AllowViewNavigation { get; set; } = true;

    public bool CanToggleDaySelection { get; set; }

    public CalendarHeaderView HeaderView { get; set; } = new();

    public CalendarMonthView MonthView { get; } = new();

    public DateTime? SelectedDate { get => (DateTime?)GetValue(SelectedDateProperty); set => SetValue(SelectedDateProperty, value); }

    public ObservableCollection<DateTime>? SelectedDates { get => (ObservableCollection<DateTime>?)GetValue(SelectedDatesProperty); set => SetValue(SelectedDatesProperty, value); }

    public DateTime MinimumDate { get => (DateTime)GetValue(MinimumDateProperty); set => SetValue(MinimumDateProperty, value); }

    public DateTime MaximumDate { get => (DateTime)GetValue(MaximumDateProperty); set => SetValue(MaximumDateProperty, value); }

    public CalendarSelectionMode SelectionMode { get => (CalendarSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }

    public Brush? SelectionBackground { get => (Brush?)GetValue(SelectionBackgroundProperty); set => SetValue(SelectionBackgroundProperty, value); }

    public Brush? TodayHighlightBrush { get => (Brush?)GetValue(TodayHighlightBrushProperty); set => SetValue(TodayHighlightBrushProperty, value); }

    public bool ShowTrailingAndLeadingDates { get => (bool)GetValue(ShowTrailingAndLeadingDatesProperty); set => SetValue(ShowTrailingAndLeadingDatesProperty, value); }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        Show();
    }

    private static BindableProperty Create(string name, Type type, object? defaultValue, BindingMode mode = BindingMode.OneWay) =>
        BindableProperty.Create(name, type, typeof(SfCalendar), defaultValue, mode, propertyChanged: OnDisplayChanged);

    private static void OnDisplayChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var calendar = (SfCalendar)bindable;
        if (oldValue is INotifyCollectionChanged oldDates)
        {
            oldDates.CollectionChanged -= calendar.OnSelectedDatesChanged;
        }

        if (newValue is ObservableCollection<DateTime> newDates)
        {
            newDates.CollectionChanged += calendar.OnSelectedDatesChanged;
        }

        calendar.Show();
    }

    private void OnSelectedDatesChanged(object? sender, NotifyCollectionChangedEventArgs e) => Show();

    private void Show()
    {
        var shown = SelectedDate ?? SelectedDates?.Cast<DateTime?>().FirstOrDefault()
            ?? (MinimumDate != DateTime.MinValue ? MinimumDate : DateTime.Today);
        var monthStart = new DateTime(shown.Year, shown.Month, 1);
        var offset = ((int)monthStart.DayOfWeek - (int)MonthView.FirstDayOfWeek + 7) % 7;
        var grid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection(Enumerable.Range(0, 7).Select(_ => new ColumnDefinition(GridLength.Star)).ToArray()) };
        for (var cell = 0; cell < 42; cell++)
        {
            var date = monthStart.AddDays(cell - offset);
            if (cell % 7 == 0)
            {
                if (date.Month != monthStart.Month && cell > 0)
                {
                    break;
                }

                grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            }

            if (date.Month != monthStart.Month && !ShowTrailingAndLeadingDates)
            {
                continue;
            }

            var selected = SelectedDate?.Date == date || SelectedDates?.Contains(date) == true;
            var style = selected ? MonthView.SelectionTextStyle : date == DateTime.Today ? MonthView.TodayTextStyle : MonthView.TextStyle;
            var day = new Label
            {
                Text = date.Day.ToString(),
                HorizontalTextAlignment = TextAlignment.Center,
                Padding = 8,
                TextColor = style?.TextColor,
                FontFamily = style?.FontFamily,
                FontSize = style?.FontSize ?? 14,
                Background = selected ? SelectionBackground : date == DateTime.Today ? TodayHighlightBrush : null,
                IsEnabled = date >= MinimumDate.Date && date <= MaximumDate.Date,
            };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (_, _) => OnDayTapped(date);
            day.GestureRecognizers.Add(tap);
            grid.Add(day, cell % 7, cell / 7);
        }

        Content = grid;
    }

    private void OnDayTapped(DateTime date)
    {
        if (date < MinimumDate.Date || date > MaximumDate.Date)
        {
            return;
        }

        if (SelectionMode == CalendarSelectionMode.Multiple)
        {
            SelectedDates ??= new ObservableCollection<DateTime>();
            if (!SelectedDates.Remove(date))
            {
                SelectedDates.Add(date);
            }
        }
        else
        {
            SelectedDate = CanToggleDaySelection && SelectedDate?.Date == date ? null : date;
        }
    }
}
