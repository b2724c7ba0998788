/*
 * Shows a date summary in an expander, keeping DateText in step with either a single Date or a
 * Dates collection. Each bindable property's change callback recomputes DateText, and the private
 * setter raises a property change so bindings see the new text. Date and Dates write the same
 * text, so whichever changed last decides what is shown. For Dates, the control also follows edits
 * to the collection by subscribing to its CollectionChanged event and detaching from any
 * collection it replaces.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Maui.Views;
using EveryDollar.Common;

namespace EveryDollar.Shared.Controls;

public partial class CalendarExpander : Expander
{
    public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(CalendarExpander), default, propertyChanged: OnDatePropertyChanged);

    public static readonly BindableProperty DatesProperty = BindableProperty.Create(nameof(Dates), typeof(ObservableCollection<DateTime>), typeof(CalendarExpander), default, propertyChanged: OnDatesPropertyChanged);

    public static readonly BindableProperty EmptyDateTextProperty = BindableProperty.Create(nameof(EmptyDateText), typeof(string), typeof(CalendarExpander), string.Empty, propertyChanged: OnEmptyDateTextPropertyChanged);

    public static readonly BindableProperty HeaderTextProperty = BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(CalendarExpander));
    private string _dateText;

    public CalendarExpander()
    {
        InitializeComponent();
        // Starts the shown text from the current EmptyDateText; later changes to it arrive through
        // OnEmptyDateTextPropertyChanged.
        _dateText = EmptyDateText;
    }

    public DateTime? Date
    {
        get => (DateTime?)GetValue(DateProperty);
        set => SetValue(DateProperty, value);
    }

    public ObservableCollection<DateTime>? Dates
    {
        get => (ObservableCollection<DateTime>?)GetValue(DatesProperty);
        set => SetValue(DatesProperty, value);
    }

    public string? HeaderText
    {
        get => (string?)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    public string? EmptyDateText
    {
        get => (string?)GetValue(EmptyDateTextProperty);
        set => SetValue(EmptyDateTextProperty, value);
    }

    public string? DateText
    {
        get => _dateText;
        private set
        {
            _dateText = value!;
            // DateText is not a bindable property, so raising this notification is what makes
            // bindings to it refresh.
            OnPropertyChanged();
        }
    }

    private void OnDatesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Runs only for the collection currently held in Dates, because a replaced collection is
        // detached; once the collection is emptied, the text falls back to EmptyDateText.
        DateText = Dates!.Any()
            ? BuildMultipleDateString(Dates!)
            : EmptyDateText;
    }

    private static void OnDatePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CalendarExpander expander) return;

        if (newvalue == null)
        {
            expander.DateText = expander.EmptyDateText;
            return;
        }

        if (newvalue is DateTime date)
        {
            expander.DateText = date.GetDayOfMonthAbbreviation();
        }
    }

    private static void OnDatesPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CalendarExpander expander) return;

        if (oldvalue is ObservableCollection<DateTime> oldDates)
        {
            oldDates.CollectionChanged -= expander.OnDatesCollectionChanged;
        }

        if (newvalue == null)
        {
            expander.DateText = expander.EmptyDateText;
            return;
        }

        if (newvalue is ObservableCollection<DateTime> dates)
        {
            expander.DateText = BuildMultipleDateString(expander.Dates!);

            // Removing before adding keeps one subscription when the same collection is assigned
            // again. The handler is detached from a collection when it is replaced.
            dates.CollectionChanged -= expander.OnDatesCollectionChanged;
            dates.CollectionChanged += expander.OnDatesCollectionChanged;
        }
    }

    private static void OnEmptyDateTextPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is not CalendarExpander expander) return;

        // Replaces the text only while nothing is shown yet, so a date summary that is already
        // displayed is kept.
        if (newvalue is string text && string.IsNullOrEmpty(expander.DateText))
        {
            expander.DateText = text;
        }
    }

    private static string BuildMultipleDateString(IEnumerable<DateTime> dates)
    {
        // Copies the dates before sorting so the caller's collection keeps its order; an empty
        // sequence gives an empty string.
        var sortedDates = dates.ToList();
        sortedDates.Sort();

        // Up to four dates are listed in full. With six dates, the result is the first date's
        // abbreviation followed by " & 5 more".
        if (sortedDates.Count <= 4)
        {
            return string.Join(", ", sortedDates.Select(d => d.GetDayOfMonthAbbreviation()));
        }

        var firstDateString = sortedDates[0].GetDayOfMonthAbbreviation();
        return $"{firstDateString} & {sortedDates.Count - 1} more";
    }
}
