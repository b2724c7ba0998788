/*
 * Keeps the budget months shown by the app, from 24 months before the current month to 12 months
 * after, with empty placeholder models for months that have no saved budget. The constructor fills
 * that range with placeholders, and the first successful GetBudgetsAsync replaces it with
 * repository data; later calls return early. The selected and current budgets are resolved lazily
 * and cached, and resolving one subscribes to its item collection and its items. Changing the
 * selected month releases both budgets; a refresh drops the cached references. Item events are
 * relayed: recurring due-date changes on one item are copied to items with the same label across
 * all loaded months, and planned-amount changes on snowball debt items raise
 * SnowballDebtPlannedAmountUpdated.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Budget;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Events;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Shared.Allocations.Services;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using RepositoryResult = EveryDollar.Common.RepositoryResult<System.Collections.Generic.IEnumerable<EveryDollar.Domains.Budget.Models.IBudgetModel>>;
using Lorrivik.Logging.Core;

namespace EveryDollar.Domains.Budget.Models;

public class BudgetsModel : ObservableObject, IBudgetsModel
{
    private readonly IAllocationSyncService allocationSyncService;
    private readonly AppData appData;
    private readonly IBudgetRepository budgetRepository;
    private readonly IScheduleReminderService scheduleReminderService;
    private readonly TimeProvider timeProvider;

    /// <summary>
    /// One entry per month of the display range, in ascending month order; it is only ever replaced
    /// as a whole through Reset.
    /// </summary>
    private readonly BatchObservableCollection<IBudgetModel> budgets = new();

    /// <summary>
    /// Items currently subscribed by this model, so that a Reset of an item collection can detach
    /// every handler before subscribing again.
    /// </summary>
    private readonly List<IBudgetItemModel> dueDateBudgetItemCache = [];
    /// <summary>
    /// Fixed at construction from the time provider and not updated afterwards, so the range does
    /// not move if the app runs across a month boundary.
    /// </summary>
    private readonly DateTime defaultDisplayRangeStartDate;
    private readonly DateTime defaultDisplayRangeEndDate;

    /// <summary>
    /// Set while a repository fetch is awaited, so that overlapping fetch calls return early
    /// instead of fetching twice.
    /// </summary>
    private bool isBudgetsRefreshing;

    private IBudgetModel? selectedBudget;
    private IBudgetModel? currentBudget;
    /// <summary>
    /// Null means not yet computed; CountOfConsecutiveBudgets fills it and
    /// UpdateCountOfConsecutiveBudgets clears it.
    /// </summary>
    private uint? countOfConsecutiveBudgets;
    /// <summary>
    /// Once true, every later fetch call is a no-op, whatever range it is given.
    /// </summary>
    private bool hasFetchedBudgets;

    public BudgetsModel(IAllocationSyncService allocationSyncService, AppData appData, IBudgetRepository budgetRepository,
        IScheduleReminderService scheduleReminderService, TimeProvider timeProvider)
    {
        this.allocationSyncService = allocationSyncService;
        this.appData = appData;
        this.budgetRepository = budgetRepository;
        this.scheduleReminderService = scheduleReminderService;
        this.timeProvider = timeProvider;
        // Both bounds are moved to the first of their month, so the inclusive range covers 24 + 1
        // + 12 = 37 months.
        defaultDisplayRangeStartDate = Dates.GetStartOfMonth(Today.AddMonths(-24));
        defaultDisplayRangeEndDate = Dates.GetStartOfMonth(Today.AddMonths(12));

        // The reminder service gets the same collection instance, so it sees the contents of every
        // later Reset.
        this.scheduleReminderService.Budgets = budgets;
        this.allocationSyncService.AllocationsUpdated += OnAllocationsUpdated;

        // Every construction sets the selection back to the current month, overwriting whatever
        // appData held.
        this.appData.SelectedBudgetMonth = StartOfCurrentMonth;
        // Placeholders let Budgets and SelectedBudget resolve before any fetch has completed.
        budgets.Reset(BuildBudgetMonthRange([], defaultDisplayRangeStartDate, defaultDisplayRangeEndDate));
    }

    public event EventHandler? AllocationsUpdated;

    public bool IsBudgetMigrated => budgetRepository.IsBudgetMigrated;

    public event EventHandler? SnowballDebtPlannedAmountUpdated;

    public DateTime SelectedBudgetMonth
    {
        get => appData.SelectedBudgetMonth;
        set
        {
            if (appData.SelectedBudgetMonth == value)
            {
                return;
            }

            // Handlers are detached before the references are cleared, because a cleared reference
            // can no longer be released. Both budgets are then re-resolved and resubscribed the
            // next time they are read.
            ReleaseBudget(selectedBudget);
            selectedBudget = null;
            appData.SelectedBudgetMonth = value;
            ReleaseBudget(currentBudget);
            currentBudget = null;

            OnPropertyChanged(nameof(SelectedBudgetMonth));
            OnPropertyChanged(nameof(SelectedBudget));
        }
    }

    public bool ShouldShowDebtSyncMigrationMessage => budgetRepository.AreDebtsMigrated;

    /// <summary>
    /// Placeholders carry an empty Id, so this is true only when at least one month has a saved
    /// budget.
    /// </summary>
    public bool HasCreatedAnyBudget => budgets.Any(b => !string.IsNullOrEmpty(b.Id));

    /// <summary>
    /// Computed on first read and cached until it is invalidated after a create or a refresh.
    /// </summary>
    public uint CountOfConsecutiveBudgets => countOfConsecutiveBudgets ??= GetCountOfConsecutiveBudgets();

    public IReadOnlyObservableCollection<IBudgetModel> Budgets => budgets;

    public IBudgetModel SelectedBudget => selectedBudget ??= GetSelectedBudget();

    public IBudgetModel CurrentBudget => GetCurrentBudget();

    private DateTime StartOfCurrentMonth => Dates.GetStartOfMonth(timeProvider.GetLocalNow().Date);

    private DateTime Today => timeProvider.GetLocalNow().Date;

    public void ClearAreDebtsMigrated() => budgetRepository.ClearAreDebtsMigrated();

    public async Task CreateBudgetAsync(CancellationToken cancellationToken)
    {
        // Creating the budget gives the selected month an Id, which changes both
        // HasCreatedAnyBudget and the consecutive count, so both are refreshed afterwards.
        await SelectedBudget.CreateAsync(cancellationToken);

        OnPropertyChanged(nameof(HasCreatedAnyBudget));

        UpdateCountOfConsecutiveBudgets();
    }

    public Task GetBudgetsAsync(CancellationToken cancellationToken) => GetBudgetsForRangeAsync(
        defaultDisplayRangeStartDate,
        defaultDisplayRangeEndDate,
        cancellationToken);

    /// <summary>
    /// Takes a custom range but is still subject to the one-time fetch guard in
    /// GetBudgetsForRangeAsync.
    /// </summary>
    internal Task GetBudgetsAsync(DateTime displayRangeStartDate, DateTime displayRangeEndDate,
        CancellationToken cancellationToken) =>
        GetBudgetsForRangeAsync(displayRangeStartDate, displayRangeEndDate, cancellationToken);

    private static IBudgetModel? LookupPreviousBudget(IReadOnlyCollection<IBudgetModel> budgets, DateTime currentMonth)
    {
        // Depends on the list being in ascending month order: it returns the latest earlier month
        // that has a saved budget, skipping placeholders, or null if there is none.
        return budgets.Where(b => b.Month < currentMonth).LastOrDefault(b => !string.IsNullOrEmpty(b.Id));
    }

    private async Task GetBudgetsForRangeAsync(DateTime startDate, DateTime endDate,
        CancellationToken cancellationToken)
    {
        // A second call with a different range is also ignored once a fetch has succeeded.
        if (hasFetchedBudgets)
        {
            return;
        }

        // A call made while a fetch is in flight returns at once without waiting for that fetch to
        // finish.
        if (isBudgetsRefreshing)
        {
            return;
        }

        isBudgetsRefreshing = true;

        RepositoryResult result;
        try
        {
            result = await budgetRepository.GetBudgetsAsync(cancellationToken);
        }
        catch
        {
            // The flag is cleared before rethrowing so a later call can retry; hasFetchedBudgets
            // stays false.
            isBudgetsRefreshing = false;
            throw;
        }

        if (!result.IsSuccessful)
        {
            isBudgetsRefreshing = false;
            // A result that completes but reports failure is turned into BudgetsRefreshException,
            // carrying the status code and error.
            throw new BudgetsRefreshException(result.StatusCode, result.Error);
        }
        var refreshedBudgetMonthRange = BuildBudgetMonthRange(result.Data.ToList(), startDate, endDate);

        budgets.Reset(refreshedBudgetMonthRange);

        OnPropertyChanged(nameof(HasCreatedAnyBudget));
        UpdateCountOfConsecutiveBudgets();

        // The cached selection belongs to the replaced list, so it is dropped and re-resolved
        // against the new models the next time it is read.
        selectedBudget = null;
        OnPropertyChanged(nameof(SelectedBudget));

        currentBudget = null;

        isBudgetsRefreshing = false;
        // Both flags change only after the list, counts and notifications are updated.
        hasFetchedBudgets = true;
    }

    private List<IBudgetModel> BuildBudgetMonthRange(IReadOnlyCollection<IBudgetModel> createdBudgets,
        DateTime? displayRangeStartDate, DateTime? displayRangeEndDate)
    {
        List<IBudgetModel> result = [];

        DateTime rangeStart = displayRangeStartDate ?? defaultDisplayRangeStartDate;
        DateTime rangeEnd = displayRangeEndDate ?? defaultDisplayRangeEndDate;

        var offsetStartMonth = rangeStart;
        while (offsetStartMonth <= rangeEnd)
        {
            // A fresh local is needed for each month: the lambdas below capture it, and capturing
            // offsetStartMonth would give every closure the value that variable holds after the
            // loop.
            var currentMonth = offsetStartMonth;

            // A saved budget matches when its Month falls in this month. If several match, the
            // first wins and the others are left out of the list.
            IBudgetModel? budget = createdBudgets.FirstOrDefault(b => Dates.GetStartOfMonth(b.Month) == currentMonth);
            if (budget != null)
            {
                // The provider reads the Budgets property when it is called, not createdBudgets,
                // so it searches the list as it is after Reset.
                budget.PreviousBudgetProvider = () => LookupPreviousBudget(Budgets, currentMonth);
            }

            result.Add(budget ?? new BudgetModel(budgetRepository, scheduleReminderService, allocationSyncService, appData) { Id = string.Empty, Month = currentMonth, PreviousBudgetProvider = () => LookupPreviousBudget(Budgets, currentMonth) });

            offsetStartMonth = offsetStartMonth.AddMonths(1);
            offsetStartMonth = Dates.GetStartOfMonth(offsetStartMonth);
        }

        return result;
    }

    private IBudgetModel GetSelectedBudget()
    {
        if (selectedBudget != null)
        {
            UnsubscribeBudgetItems(selectedBudget.BudgetItems.OfType<IDueDateBudgetItemModel>());
            selectedBudget.BudgetItems.CollectionChanged -= BudgetItemsOnCollectionChanged;
        }

        // A selection outside the display range is logged and reset to the current month rather
        // than treated as an error.
        if (appData.SelectedBudgetMonth < defaultDisplayRangeStartDate || appData.SelectedBudgetMonth > defaultDisplayRangeEndDate)
        {
            var exception = new SelectedBudgetMonthOutOfRange
            {
                SelectedBudgetMonth = appData.SelectedBudgetMonth.ToString("yyyy-MM-01"),
                DisplayStartBudgetMonth = defaultDisplayRangeStartDate.ToString("yyyy-MM-01"),
                DisplayEndBudgetMonth = defaultDisplayRangeEndDate.ToString("yyyy-MM-01")
            };

            exception.LogError();

            appData.SelectedBudgetMonth = StartOfCurrentMonth;
        }

        try
        {
            // Both sides are formatted as invariant yyyy-MM-01 strings, so only year and month are
            // compared, not day or time.
            IBudgetModel currentBudget = Budgets.First(model =>
                model.Month.ToString("yyyy-MM-01", System.Globalization.CultureInfo.InvariantCulture) ==
                appData.SelectedBudgetMonth.ToString("yyyy-MM-01", System.Globalization.CultureInfo.InvariantCulture));
            // For a placeholder month this stores an empty Id.
            appData.SelectedBudgetId = currentBudget.Id;

            SubscribeBudgetItems(currentBudget.BudgetItems.OfType<IDueDateBudgetItemModel>());
            currentBudget.BudgetItems.CollectionChanged += BudgetItemsOnCollectionChanged;

            return currentBudget;
        }
        catch (InvalidOperationException)
        {
            var missingBudgetException = new SelectedBudgetMonthNotFound
            {
                Today = Today.ToString("yyyy-MM-01"),
                SelectedBudgetMonth = appData.SelectedBudgetMonth.ToString("yyyy-MM-01"),
                BudgetMonthsCount = Budgets.Count,
                BudgetMonths = Budgets.Aggregate(string.Empty,
                    (current, budgetModel) => current + budgetModel.Month.ToString("yyyy-MM-01") + ",")
            };

            missingBudgetException.LogError();

            throw new SelectedBudgetMonthNotFoundException();
        }
    }

    private IBudgetModel GetCurrentBudget()
    {
        var currentBudgetMonth = StartOfCurrentMonth;

        // The cache is reused only while its Month still equals the start of the current month, so
        // after a month boundary the budget is looked up again. This is an exact DateTime
        // comparison, unlike the string comparison used for the selection.
        if (currentBudget is not null && currentBudget.Month == currentBudgetMonth)
        {
            return currentBudget;
        }

        // Throws InvalidOperationException if the current month is not in the list.
        var budgetModel = Budgets.First(model => model.Month == currentBudgetMonth);

        SubscribeBudgetItems(budgetModel.BudgetItems.OfType<IDueDateBudgetItemModel>());
        budgetModel.BudgetItems.CollectionChanged += BudgetItemsOnCollectionChanged;

        return currentBudget = budgetModel;
    }

    /// <summary>
    /// Walks the months up to and including the current one, and a placeholder resets the count.
    /// Example: months 1–2 saved, month 3 empty, months 4–5 saved, with month 5 current, gives 2.
    /// If the current month is itself empty, the result is 0.
    /// </summary>
    private uint GetCountOfConsecutiveBudgets()
    {
        DateTime currentDate = StartOfCurrentMonth;

        uint count = 0;
        foreach (IBudgetModel budget in Budgets)
        {
            var comparisonOfDates = budget.Month.CompareTo(currentDate);

            if (comparisonOfDates > 0)
            {
                break;
            }

            if (string.IsNullOrEmpty(budget.Id))
            {
                count = 0;
                continue;
            }

            ++count;
        }

        return count;
    }

    private void UpdateCountOfConsecutiveBudgets()
    {
        // If the value was never read there is nothing cached to invalidate, so no notification is
        // raised.
        if (countOfConsecutiveBudgets == null)
        {
            return;
        }

        countOfConsecutiveBudgets = null;

        OnPropertyChanged(nameof(CountOfConsecutiveBudgets));
    }

    /// <summary>
    /// Every item gets PropertyChanged, but only due-date items get DueDateChanged. Each item is
    /// recorded in the cache so it can be detached later.
    /// </summary>
    private void SubscribeBudgetItems(IEnumerable<IBudgetItemModel> budgetItems)
    {
        foreach (IBudgetItemModel itemModel in budgetItems)
        {
            if (itemModel is IDueDateBudgetItemModel dueDateBudgetItemModel)
            {
                dueDateBudgetItemModel.DueDateChanged += BudgetItemOnDueDateChanged;
            }

            itemModel.PropertyChanged += BudgetItemOnPropertyChanged;

            dueDateBudgetItemCache.Add(itemModel);
        }
    }

    private void UnsubscribeBudgetItems(IEnumerable<IBudgetItemModel> budgetItems)
    {
        foreach (IBudgetItemModel itemModel in budgetItems)
        {
            if (itemModel is IDueDateBudgetItemModel dueDateBudgetItemModel)
            {
                dueDateBudgetItemModel.DueDateChanged -= BudgetItemOnDueDateChanged;
            }

            itemModel.PropertyChanged -= BudgetItemOnPropertyChanged;

            dueDateBudgetItemCache.Remove(itemModel);
        }
    }

    private void BudgetItemOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not IBudgetItemModel budgetItemModel)
        {
            return;
        }

        // Only a change to PlannedAmount on a snowball debt item is relayed, as a parameterless
        // event.
        if (budgetItemModel is ISnowballDebtBudgetItemModel && e.PropertyName == "PlannedAmount")
        {
            SnowballDebtPlannedAmountUpdated?.Invoke(this, EventArgs.Empty);
        }

        if (e.PropertyName == "Label" && budgetItemModel is IDueDateBudgetItemModel dueDateBudgetItemModel)
        {
            // A renamed due-date item takes its due date from the first recurring item with a due
            // date that carries the new label, searched across all loaded months.
            var cacheModel = Budgets.SelectMany(b => b.BudgetItems).OfType<IDueDateBudgetItemModel>().FirstOrDefault(bi =>
                bi.Label == dueDateBudgetItemModel.Label && bi is { IsRecurring: true, DueDate: not null });

            if (cacheModel is null && !dueDateBudgetItemModel.IsRecurring)
            {
                return;
            }

            dueDateBudgetItemModel.UpdateRecurringDueDate(cacheModel?.DueDate);
        }
    }

    private void BudgetItemOnDueDateChanged(object? sender, DueDateChangeEventArgs e)
    {
        if (sender is not IDueDateBudgetItemModel budgetItem)
        {
            return;
        }

        // The item is not recurring and was not before, so nothing is propagated.
        if (budgetItem.IsRecurring == e.PreviousIsRecurring && !budgetItem.IsRecurring)
        {
            return;
        }

        if (budgetItem.IsRecurring != e.PreviousIsRecurring && !budgetItem.IsRecurring)
        {
            // The item has just stopped recurring, so the due date is cleared on every other item
            // with the same label.
            UpdateDueDateOnAllBudgetItems(budgetItem, null);

            return;
        }

        // The item is recurring (newly or still), so its due date is copied to every other item
        // with the same label.
        UpdateDueDateOnAllBudgetItems(budgetItem, budgetItem.DueDate);
    }

    private void UpdateDueDateOnAllBudgetItems(IBudgetItemModel model, DateTime? dueDate)
    {
        // Items are matched by Label across every loaded month, not only the selected and current
        // budgets; the source item is skipped by equality.
        var allDueDateBudgetItems = Budgets.SelectMany(b => b.BudgetItems).OfType<IDueDateBudgetItemModel>();
        var budgetItems = allDueDateBudgetItems.Where(bi => bi.Label == model.Label);

        foreach (IDueDateBudgetItemModel item in budgetItems)
        {
            if (model == item)
            {
                continue;
            }

            item.UpdateRecurringDueDate(dueDate);
        }
    }

    private void BudgetItemsOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            // A Reset gives no old items, so every cached subscription is detached. The sender's
            // items are then subscribed again, followed by the current and selected budgets when
            // they own a different collection.
            UnsubscribeBudgetItems(dueDateBudgetItemCache.ToList());

            SubscribeBudgetItems((sender as IEnumerable<IBudgetGroupItemModel>)!.OfType<IDueDateBudgetItemModel>());

            // Distinct stops a budget that is both current and selected from being subscribed
            // twice.
            foreach (IBudgetModel? budget in new[] { currentBudget, selectedBudget }.Distinct())
            {
                if (budget != null && !ReferenceEquals(budget.BudgetItems, sender))
                {
                    SubscribeBudgetItems(budget.BudgetItems.OfType<IDueDateBudgetItemModel>());
                }
            }

            return;
        }
        // A Replace reports both new and old items, so both blocks can run for one event.
        if (e.NewItems != null)
        {
            SubscribeBudgetItems(e.NewItems.OfType<IBudgetItemModel>());
        }
        if (e.OldItems != null)
        {
            UnsubscribeBudgetItems(e.OldItems.OfType<IBudgetItemModel>());
        }
    }

    /// <summary>
    /// Relays the sync service's event with this model as the sender.
    /// </summary>
    private void OnAllocationsUpdated(object? sender, EventArgs e) => AllocationsUpdated?.Invoke(this, EventArgs.Empty);

    private void ReleaseBudget(IBudgetModel? budget)
    {
        if (budget == null)
        {
            return;
        }

        // Mirrors the subscription done in GetSelectedBudget and GetCurrentBudget; a null budget
        // is ignored.
        UnsubscribeBudgetItems(budget.BudgetItems.OfType<IDueDateBudgetItemModel>());
        budget.BudgetItems.CollectionChanged -= BudgetItemsOnCollectionChanged;
    }
}
