/*
 * Edits a budget item's fill schedule as a list of dates. The dates start from the item's existing
 * fill rates, or from one date at the start of the budget month if there are none, and a snapshot
 * of the original rates is kept to tell whether the edits differ. Every change to the date list
 * recomputes the interval text, the per-fill amount and CanSave, and a FillSchedule change on the
 * model rebuilds the list. Saving creates a schedule when the item has none and otherwise saves
 * over the existing one.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.Collections.Specialized;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemEditFillScheduleViewModel : ObservableObject
{
    private const string CountFormat = "{0} times a month";
    private readonly IBudgetItemModel budgetItem;
    private readonly IBudgetModel budget;
    /// <summary>
    /// Captured once in the constructor, so CanSave compares edits against the schedule as it was
    /// when this object was built.
    /// </summary>
    private readonly IReadOnlyList<FillRate> originalFillsRates;
    private ObservableCollection<DateTime> dates;
    private string intervalText;
    private string suggestedScheduleHelperText;
    private bool canSave;
    private bool isLoading;

    public BudgetItemEditFillScheduleViewModel(
        IBudgetItemModel budgetItem,
        IBudgetModel budget)
    {
        this.budgetItem = budgetItem;
        this.budget = budget;

        dates = new ObservableCollection<DateTime>();

        // A missing schedule gives an empty snapshot.
        originalFillsRates = this.budgetItem.FillSchedule?.FillRates ?? new List<FillRate>();

        UpdateDates();
        UpdateIntervalText();

        this.budgetItem.PropertyChanged += HandleBudgetItemPropertyChanged;
    }

    /// <summary>
    /// Splits the planned amount evenly across fills, e.g. 300 planned with 3 dates gives 100 each;
    /// with no dates the whole amount is returned, which avoids dividing by zero.
    /// </summary>
    public decimal Amount => Dates.Count != 0 ? budgetItem.PlannedAmount / Dates.Count : budgetItem.PlannedAmount;

    public DateTime BudgetDate => budgetItem.BudgetMonth;

    public virtual string HeaderTextPartOne => "When do you want ";

    public virtual string HeaderTextPartTwo => " available to spend?";

    public string Label => budgetItem.Label;

    public decimal PlannedAmount => budgetItem.PlannedAmount;

    public bool CanSave
    {
        get => canSave;
        private set => SetProperty(ref canSave, value);
    }

    public ObservableCollection<DateTime> Dates
    {
        get => dates;
        private set
        {
            // Assigning a new collection goes through SetProperty, so replacing the list
            // recomputes the dependent values right away.
            if (SetProperty(ref dates, value))
            {
                UpdateDateDependencies();
            }
        }
    }

    public string IntervalText
    {
        get => intervalText;
        private set => SetProperty(ref intervalText, value);
    }

    public string SuggestedScheduleHelperText
    {
        get => suggestedScheduleHelperText;
        private set => SetProperty(ref suggestedScheduleHelperText, value);
    }

    public bool IsLoading
    {
        get => isLoading;
        set => isLoading = value;
    }


    /// <summary>
    /// The helper text comes from the budget and is keyed by the item's label.
    /// </summary>
    public async Task LoadSuggestedScheduleForBudgetItemAsync() =>
        SuggestedScheduleHelperText = await budget.BuildSuggestedScheduleForBudgetItemAsync(budgetItem.Label, CancellationToken.None);


    public async Task SaveFillScheduleForBudgetItemAsync()
    {
        IsLoading = true;
        // An item without a schedule needs a create call; otherwise the existing schedule is saved
        // with the current dates.
        if (budgetItem.FillSchedule == null)
        {
            await budgetItem.CreateFillScheduleAsync(Dates, CancellationToken.None);
        }
        else
        {
            await budgetItem.SaveFillScheduleAsync(Dates, CancellationToken.None);
        }
        IsLoading = false;
    }

    public void Dispose()
    {
        budgetItem.PropertyChanged -= HandleBudgetItemPropertyChanged;
        Dates.CollectionChanged -= HandleDatesChanged;
    }

    private void UpdateDates()
    {
        // A new collection is built each time, so the setter always sees a different instance and
        // recomputes the dependent values.
        Dates = budgetItem.FillSchedule?.FillRates?.Any() == true
            ? new ObservableCollection<DateTime>(budgetItem.FillSchedule?.FillRates.Select(fillRate => fillRate.Date) ?? Array.Empty<DateTime>())
            : new ObservableCollection<DateTime>([budgetItem.BudgetMonth.GetStartOfMonth()]);

        // Removing before adding ensures the handler is attached only once to this collection.
        Dates.CollectionChanged -= HandleDatesChanged;
        Dates.CollectionChanged += HandleDatesChanged;
    }

    private void UpdateIntervalText()
    {
        var interval = dates.AreDatesAllTheDayOfWeekInMonth()
            ? FillScheduleInterval.DayOfWeek
            : FillScheduleInterval.DayOfMonth;

        // The number of dates is passed with CountFormat, e.g. 2 dates supply 2 for "{0} times a
        // month".
        var count = Dates.Count;

        IntervalText = interval.ToIntervalText(count, CountFormat);
    }

    private void HandleBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetItemModel.FillSchedule))
        {
            // A schedule change on the model replaces any local edits with the model's dates.
            UpdateDates();
        }

        if (e.PropertyName == nameof(IBudgetItemModel.Label))
        {
            OnPropertyChanged(nameof(Label));
        }

        if (e.PropertyName == nameof(IBudgetItemModel.PlannedAmount))
        {
            // The per-fill amount depends on the planned amount, so both are raised.
            OnPropertyChanged(nameof(Amount));
            OnPropertyChanged(nameof(PlannedAmount));
        }
    }

    private void HandleDatesChanged(object? sender, NotifyCollectionChangedEventArgs e) => UpdateDateDependencies();

    private void UpdateDateDependencies()
    {
        UpdateIntervalText();

        OnPropertyChanged(nameof(Amount));

        // An empty date list can never be saved.
        if (!dates.Any())
        {
            CanSave = false;
            OnPropertyChanged(nameof(CanSave));

            return;
        }

        var hasFills = budgetItem.FillSchedule?.FillRates.Any() == true;
        var defaultStartDate = budgetItem.BudgetMonth.GetStartOfMonth();

        // With existing fills, saving requires the dates to differ from the original snapshot.
        // Without fills, the untouched default of one date at the start of the budget month cannot
        // be saved, e.g. adding a second date or moving that single date enables saving.
        var canSave = hasFills
            ? !originalFillsRates.IsSameAsDates(dates)
            : dates.Count != 1 || dates.First() != defaultStartDate;

        CanSave = canSave;
        OnPropertyChanged(nameof(CanSave));
    }
}
