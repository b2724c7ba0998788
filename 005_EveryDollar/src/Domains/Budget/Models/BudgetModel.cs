/*
 * Holds one month's budget as an observable list of group entries and budget items, loads, creates
 * or clones it through the budget repository, and exposes totals that are computed on demand and
 * cached. The load, reset, create, delete, replace and snowball-debt paths each change the shared
 * item list and then clear the cached totals and raise PropertyChanged, so bindings re-read fresh
 * values. PropertyChanged events from items are routed by property name to the same notify
 * methods. Snowball invalidation events from debts trigger a guarded refresh of every debt's
 * payoff state. Operations on an existing budget require a non-null Id and IsLoaded, which
 * LoadAsync, RefreshAsync or CreateAsync set up first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.Models;

public class BudgetModel : ObservableObject, IBudgetModel, IDisposable
{
    private readonly IBudgetRepository budgetRepository;
    private readonly IScheduleReminderService scheduleReminderService;
    private readonly IAllocationSyncService allocationSyncService;
    /// <summary>
    /// Only SelectedBudgetId is written here, after a new or cloned budget receives its Id.
    /// </summary>
    private readonly AppData appData;
    /// <summary>
    /// Maps an item property name to the notify method that clears the dependent cached totals;
    /// built once in the constructor and read by OnItemPropertyChanged.
    /// </summary>
    private readonly Dictionary<string, Action> propertyChangeActions;

    private string? id;
    /// <summary>
    /// Cached totals: null means stale, so the matching property recomputes on its next read and
    /// stores the result; the Notify methods set them back to null.
    /// </summary>
    private decimal? totalPlannedIncome;
    private decimal? totalPlannedExpenses;
    private decimal? totalSpent;
    private decimal? totalLeftToBudget;
    private decimal? totalRemainingToSpend;
    private bool? hasValidFillSchedule;
    private bool isLoaded;

    /// <summary>
    /// Backs BudgetItems; its Reset call swaps the whole contents at once and is used by
    /// ResetBudgetItems.
    /// </summary>
    private readonly BatchObservableCollection<IBudgetGroupItemModel> budgetItems = [];

    // Per-instance guard against concurrent SnowballInvalidated → snowball refresh.
    // Prevents multiple in-flight loads when many debts on the same instance fire at once.
    private readonly SemaphoreSlim snowballLock = new(1, 1);

    public BudgetModel(
        IBudgetRepository budgetRepository,
        IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService,
        AppData appData)
    {
        this.budgetRepository = budgetRepository;
        this.scheduleReminderService = scheduleReminderService;
        this.allocationSyncService = allocationSyncService;
        this.appData = appData;
        // Built in the constructor because the delegates point at this instance's notify methods.
        propertyChangeActions = CreatePropertyActions();
    }

    #region IBudgetModel

    // non-nullable after load, null if just created
    public string? Id
    {
        get => id;
        // SetProperty raises PropertyChanged only when the value differs; CreateNewBudgetAsync and
        // CloneBudgetAsync set it through tuple deconstruction.
        set => SetProperty(ref id, value);
    }

    public DateTime Month { get; init; }

    public bool IsLoaded
    {
        get => isLoaded;
        // Set to true in the finally block of ResetBudgetItems, even when that reset logs an
        // OverflowException; VerifyValidBudgetOrThrow checks it.
        internal set => SetProperty(ref isLoaded, value);
    }

    /// <summary>
    /// The ??= pattern computes on the first read after the cache is cleared and returns the stored
    /// value afterwards, e.g. income 5000 and expenses 4200 give 800 until a PlannedAmount change
    /// clears it.
    /// </summary>
    public decimal TotalLeftToBudget => totalLeftToBudget ??= CalculateTotalLeftToBudget();
    public decimal TotalPlannedIncome => totalPlannedIncome ??= CalculateTotalPlannedIncome();
    public decimal TotalSpent => totalSpent ??= CalculateTotalSpent();
    public decimal TotalRemainingToSpend => totalRemainingToSpend ??= CalculateTotalRemainingToSpend();
    public bool HasValidFillSchedule => hasValidFillSchedule ??= ContainsValidFillSchedule();

    public ISnowballDebtBudgetItemModel? SmallestDebt
    {
        get
        {
            // Only unpaid debts are considered, in ascending balance order.
            var debts = BudgetItems.OfType<ISnowballDebtBudgetItemModel>()
                                   .Where(x => !x.IsPaidOff)
                                   .OrderBy(debt => debt.Balance)
                                   .ToList();

            // An unpaid IRS debt wins over smaller balances; e.g. a 300 card and a 900 IRS debt
            // return the IRS debt, while without an IRS debt the 300 one is returned. Null when no
            // unpaid debt exists.
            return debts.FirstOrDefault(debt => debt.DebtType == DebtType.IRS)
                   ?? debts.FirstOrDefault();
        }
    }

    /// <summary>
    /// Supplies the prior month's budget; CreateAsync uses it to choose between cloning and
    /// creating, and the schedule suggestion reads its Id to find old allocations.
    /// </summary>
    public Func<IBudgetModel?>? PreviousBudgetProvider { get; set; }

    // Mutation of this list should never occur outside of this class
    // Mutation of BudgetItems in the items in this list should also never occur
    public ObservableCollection<IBudgetGroupItemModel> BudgetItems => budgetItems;

    /// <summary>
    /// Builds a new list on every read, so callers get a snapshot rather than a live view.
    /// </summary>
    public IList<IBudgetItemModel> FavoriteBudgetItems => BudgetItems.OfType<IBudgetItemModel>()
                                                                      .Where(i => i.IsFavorite)
                                                                      .ToList();

    // Planned expense sum backing the TotalLeftToBudget derivation
    private decimal TotalPlannedExpenses => totalPlannedExpenses ??= CalculateTotalPlannedExpenses();

    /// <summary>
    /// Since TotalLeftToBudget is income minus expenses, both being zero means planned expenses are
    /// zero as well.
    /// </summary>
    public bool HasNoPlannedAmounts => TotalPlannedIncome == decimal.Zero &&
                                       TotalLeftToBudget == decimal.Zero;

    /// <summary>
    /// Describes when the item with this label was funded in the previous budget, as a phrase for
    /// the current Month; the returned task is already completed, and an empty string means no
    /// suggestion.
    /// </summary>
    public Task<string> BuildSuggestedScheduleForBudgetItemAsync(string budgetItemLabel, CancellationToken cancellationToken)
    {
        var previousBudget = PreviousBudgetProvider?.Invoke();
        if (previousBudget is null)
        {
            return Task.FromResult(string.Empty);
        }

        // Labels match ignoring case, and only allocations belonging to the previous budget count.
        var previousAllocations = allocationSyncService.Allocations
                                                       .Where(a => a.BudgetId == previousBudget.Id &&
                                                                   string.Equals(a.Label, budgetItemLabel,
                                                                       StringComparison.OrdinalIgnoreCase))
                                                       .ToList();
        if (previousAllocations.Count == 0)
        {
            return Task.FromResult(string.Empty);
        }

        if (previousAllocations.Count == 1)
        {
            // One allocation yields "the " plus the abbreviated day of that date after it is moved
            // into Month.
            return Task.FromResult(
                $"the {Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(previousAllocations[0].Date, Month))}");
        }

        // Sorted list will allow us to properly speak out the dates as we iterate through them below
        previousAllocations.Sort((a, b) => a.Date.CompareTo(b.Date));

        // Determine if there are any allocations made on the same day of the week
        var daysOfWeekCountMap = new Dictionary<DayOfWeek, int>();
        foreach (var allocation in previousAllocations)
        {
            // Counts allocations per weekday of the original dates, before they are moved into
            // Month.
            if (!daysOfWeekCountMap.TryAdd(allocation.Date.DayOfWeek, 1))
            {
                daysOfWeekCountMap[allocation.Date.DayOfWeek]++;
            }
        }

        // Picks the weekday with the highest count; on a tie the later pair wins, because x is
        // kept only when its count is strictly greater.
        KeyValuePair<DayOfWeek, int> maxDayOfWeekKeyValuePair = daysOfWeekCountMap.Aggregate((x, y) => x.Value > y.Value ? x : y);
        // A weekday used twice or more beats listing dates; e.g. two Friday allocations and one
        // Tuesday give "every Friday".
        if (maxDayOfWeekKeyValuePair.Value > 1)
        {
            return Task.FromResult($"every {maxDayOfWeekKeyValuePair.Key.ToString()}");
        }

        // Two dates on different weekdays become "A and B", with no comma.
        if (previousAllocations.Count == 2)
        {
            return Task.FromResult(string.Join(" and ",
                previousAllocations.Select(a =>
                    Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(a.Date, Month)))));
        }

        // More than two dates are joined with commas, with " and" before the last one
        var paragraphStringBuilder =
            new System.Text.StringBuilder(Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(previousAllocations[0].Date,
                Month)));
        // With dates A, B, C the builder starts at "A", adds ", B", then ", and C", giving "A, B,
        // and C"; every later date gets a comma and only the last also gets " and".
        for (var i = 1; i < previousAllocations.Count; i++)
        {
            paragraphStringBuilder.Append(",");

            if (i == previousAllocations.Count - 1)
            {
                paragraphStringBuilder.Append(" and");
            }

            paragraphStringBuilder.Append($" {Dates.GetDayOfMonthAbbreviation(Dates.ConvertDateIntoOtherMonth(previousAllocations[i].Date, Month))}");
        }

        return Task.FromResult(paragraphStringBuilder.ToString());
    }

    /// <summary>
    /// Delegates to LoadDataAsync, which refetches the budget and replaces every item.
    /// </summary>
    public Task LoadAsync(CancellationToken cancellationToken)
    {
        return LoadDataAsync(cancellationToken);
    }

    public Task RefreshAsync(CancellationToken cancellationToken)
    {
        // Same path as LoadAsync: existing items are unsubscribed and replaced, not merged.
        return LoadDataAsync(cancellationToken);
    }

    public async Task CreateAsync(CancellationToken cancellationToken)
    {
        // Creating is only allowed while Id is null or empty, so a budget that already has an Id
        // throws here.
        if (!string.IsNullOrEmpty(Id))
        {
            throw new ArgumentException(nameof(Id));
        }

        var previousBudget = PreviousBudgetProvider?.Invoke();
        // A previous budget that has an Id is cloned into Month; otherwise a new budget is created
        // for Month.
        if (!string.IsNullOrEmpty(previousBudget?.Id))
        {
            await CloneBudgetAsync(previousBudget.Id, cancellationToken);
            return;
        }

        await CreateNewBudgetAsync(cancellationToken);
    }

    public async Task ConvertExpenseToFund(IExpenseBudgetItemModel expenseBudgetItem, decimal startingBalance, decimal targetAmount, CancellationToken cancellationToken)
    {
        // Items not in this budget are ignored silently, which also means ReplaceBudgetItem will
        // find the item's index.
        if (!budgetItems.Contains(expenseBudgetItem))
        {
            return;
        }

        var sinkingFundBudgetItemModel =
            await expenseBudgetItem.ConvertToFundAsync(startingBalance, targetAmount, cancellationToken);

        // The fund replaces the expense at the same position in the list.
        ReplaceBudgetItem(expenseBudgetItem, sinkingFundBudgetItemModel);
    }

    public async Task<bool> DeleteBudgetItemByIdAsync(string budgetItemId, CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        // The server delete runs first; the local item is only removed after it succeeds.
        var response = await budgetRepository.DeleteBudgetItemAsync(Id!, budgetItemId, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new BudgetItemDeleteException(response.StatusCode, response.Error);
        }

        var budgetItemToBeDeleted = BudgetItems.OfType<IBudgetItemModel>()
                                               .FirstOrDefault(b => b.Id == budgetItemId);
        if (budgetItemToBeDeleted is null)
        {
            // Reached after the server has already accepted the delete, when the local list has no
            // item with that Id.
            throw new BudgetItemNotInBudgetException(Id!, budgetItemId);
        }

        RemoveBudgetItem(budgetItemToBeDeleted);
        // The reminder service is told after the item has left the list and its handlers are
        // detached.
        await scheduleReminderService.BudgetItemDeletedAsync(budgetItemToBeDeleted);

        // Failures throw instead of returning false.
        return true;
    }

    public async Task ReorderBudgetItemAsync(
        string budgetItemId,
        int budgetItemIndexDelta,
        CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        // A zero delta returns before any lookup, so an unknown Id is not reported in that case.
        if (budgetItemIndexDelta == 0)
        {
            return;
        }

        var currentItem = BudgetItems.OfType<IBudgetItemModel>()
                                     .FirstOrDefault(bi => bi.Id == budgetItemId);
        if (currentItem is null)
        {
            throw new BudgetItemNotInBudgetException(Id!, budgetItemId);
        }

        // Only budget items of the same group take part, ordered by SortOrder.
        var itemsInGroup = BudgetItems.OfType<IBudgetItemModel>()
                                      .Where(bi => bi.GroupId == currentItem.GroupId)
                                      .OrderBy(bi => bi.SortOrder)
                                      .ToList();
        if (itemsInGroup.Count == 1)
        {
            return;
        }

        // Renumbering starts from the group's lowest existing SortOrder, so the first slot keeps
        // that value.
        var initialSortOrder = itemsInGroup.First().SortOrder;

        var currentIndex = itemsInGroup.IndexOf(currentItem);
        var destinationIndex = currentIndex + budgetItemIndexDelta;
        // The destination must stay inside the group; e.g. an item at index 0 with delta -1
        // throws.
        if (destinationIndex < 0 || destinationIndex > itemsInGroup.Count - 1)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemIndexDelta),
                "the delta resolves a invalid index");
        }

        itemsInGroup.RemoveAt(currentIndex);
        itemsInGroup.Insert(destinationIndex, currentItem);
        // Example: A 100, B 200, C 300; moving C by -2 gives C, A, B renumbered 100, 200, 300. The
        // local SortOrder values change before the server call.
        foreach (var budgetItem in itemsInGroup)
        {
            budgetItem.SortOrder = initialSortOrder;
            initialSortOrder += 100;
        }

        // Ids go through long.Parse, so every item in the group needs a numeric Id or
        // FormatException is thrown; the list sent is the group's full new order.
        await budgetRepository.ReorderItemsAsync(Id!,
            itemsInGroup.Select(bi => long.Parse(bi.Id)).ToList(),
            cancellationToken);
    }

    public async Task ResetAsync(CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        var response = await budgetRepository.ResetBudgetAsync(Id!, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new BudgetResetException(response.StatusCode, response.Error);
        }
        // The server's item list after the reset replaces the local list as a whole.
        ResetBudgetItems(response.Data!);
        // Only the full reset notifies the reminder service; the planned-amount reset below does
        // not.
        await scheduleReminderService.BudgetResetAsync(this);
    }

    public async Task ResetBudgetPlannedAmountsAsync(CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        var response = await budgetRepository.ResetBudgetPlannedAmountsAsync(Id!, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new BudgetResetException(response.StatusCode, response.Error);
        }
        // Same replacement as ResetAsync, but without the reminder notification.
        ResetBudgetItems(response.Data!);
    }

    public async Task ResetFillSchedulesAsync(CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        var response = await budgetRepository.DeleteFillSchedulesAsync(Id!, cancellationToken);
        if (!response.IsSuccessful)
        {
            // On a server failure the local fill schedules are left untouched.
            throw new FillScheduleResetException();
        }

        // Clears each item's schedule locally instead of reloading the budget.
        foreach (var budgetItemModel in budgetItems.OfType<IBudgetItemModel>())
        {
            budgetItemModel.ResetFillSchedule();
        }
    }

    // Creates a new debt and updates the state of all existing snowball debts as this creation may impact the order of payoff
    public async Task CreateSnowballDebtAsync(SnowballDebtBudgetItem toBeCreated, CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        // First throws InvalidOperationException when the list has no debt group footer; the
        // footer's Id names the group the debt is created in.
        var debtBudgetGroupFooterModel = budgetItems.OfType<DebtBudgetGroupFooterModel>().First();
        var creationResult =
            await budgetRepository.CreateSnowballDebtBudgetItemAsync(Id!, debtBudgetGroupFooterModel.Id, toBeCreated,
                cancellationToken);
        switch (creationResult)
        {
            // A 400 is mapped by the server's error code to a specific BudgetItemErrorCode; other
            // failures keep the raw status and error.
            case { IsSuccessful: false, StatusCode: 400 }:
            {
                throw creationResult.Error switch
                {
                    "item_label_conflict_target_month" => new SnowballDebtCreateException(
                        creationResult.StatusCode,
                        "Budget item name already exists in the selected month. Item Name: " + toBeCreated.Label,
                        BudgetItemErrorCode.ItemLabelConflictTargetMonth),
                    "item_label_conflict_other_month" => new SnowballDebtCreateException(
                        creationResult.StatusCode,
                        "Budget item name already exists in a previous or future budget. Item Name: " +
                        toBeCreated.Label, BudgetItemErrorCode.ItemLabelConflictOtherMonth),
                    "invalid_item_type" => new SnowballDebtCreateException(creationResult.StatusCode,
                        "Budget item name already exists in a previous or future budget as a different item type. Item Name: " +
                        toBeCreated.Label, BudgetItemErrorCode.InvalidItemType),
                    _ => new SnowballDebtCreateException(creationResult.StatusCode,
                        "Error creating the Budget Item with label: " + toBeCreated.Label + ". " + creationResult.Error,
                        BudgetItemErrorCode.UnknownError),
                };
            }
            case not null when !creationResult.IsSuccessful:
                throw new SnowballDebtCreateException(creationResult.StatusCode, creationResult.Error);
        }

        // The whole budget is refetched because the new debt can change every debt's payoff order
        // and recommended payment.
        var budgetLoadResult = await budgetRepository.GetBudgetAsync(Id!, cancellationToken);
        if (!budgetLoadResult.IsSuccessful)
        {
            throw new BudgetLoadException(budgetLoadResult.StatusCode, budgetLoadResult.Error);
        }

        if (budgetLoadResult.Data is not null)
        {
            var newBudgetItems = budgetLoadResult.Data.ToList();
            // ToDictionary throws ArgumentException if two loaded debts share a DebtExternalId.
            var existingDebts = BudgetItems
                                .OfType<IStatefullSnowballDebtBudgetItem>()
                                .ToDictionary(d => d.DebtExternalId, d => d);

            // ToList takes a copy because matched new debts are removed from newBudgetItems inside
            // the loop.
            foreach (var debt in newBudgetItems.OfType<ISnowballDebtBudgetItemModel>().ToList())
            {
                if (existingDebts.TryGetValue(debt.DebtExternalId, out var existing))
                {
                    // Existing debt objects stay in the list and only take over the fetched
                    // values, so the instances already in the list and their subscriptions stay in
                    // place.
                    var snowballState = new SnowballDebtBudgetItem
                    {
                        // Static fields applied as well for safety
                        Label = debt.Label,
                        DebtType = debt.DebtType,
                        IsOutdatedBalance = debt.IsOutdatedBalance,
                        // Dynamic fields which change relative to the snowball
                        Balance = debt.Balance,
                        InterestRate = debt.InterestRate,
                        MinimumPayment = debt.MinimumPayment,
                        OriginalBalance = debt.OriginalBalance,
                        PayoffDate = debt.PayoffDate,
                        RecommendedPayment = debt.RecommendedPayment,
                        SortOrder = debt.SortOrder,
                    };
                    existing.SetSnowballState(snowballState);
                }
                else
                {
                    // This is a new budget item--we need to add it and keep it out of the disposal below
                    AddNewBudgetItem(debt);
                    // The new debt's planned amount is set to its minimum payment, with
                    // CancellationToken.None so the caller's token cannot stop it partway.
                    await debt.SavePlannedAmountAsync(debt.MinimumPayment, CancellationToken.None);
                    newBudgetItems.Remove(debt);
                }
            }

            // Safety net, any remaining non debts in the list should just be disposed
            // of to prevent memory leaks
            foreach (var disposable in newBudgetItems.OfType<IDisposable>())
            {
                // Everything still in newBudgetItems, including the fetched copies of existing
                // debts, is disposed if it implements IDisposable; none of it was added to the
                // list.
                disposable.Dispose();
            }
        }
    }

    #endregion

    #region IDisposable

    public void Dispose()
    {
        // Detaches this model's handlers from every budget item so the items stop calling back
        // into it.
        UnsubscribeBudgetItems(budgetItems);
    }

    #endregion

    #region Internal Methods

    // Here we are determining the sort order for the newly created budget item. A single entry in the group gets
    // a value 99 below it; otherwise the value lies midway between the last budget item and the last entry of the
    // group, so the new item stays inside the group.
    internal int FindInsertionPointInGroup(List<IBudgetGroupItemModel> groupItems)
    {
        // Sort order of the last entry in the group, or 0 if there are no entries
        var lowerMagnitude = groupItems.LastOrDefault()?.SortOrder ?? 0;
        // A single entry gets 99 below it, e.g. 500 gives 401; if that result is exactly 0 (an
        // entry at 99), the midway rule below runs instead.
        var higherMagnitude = (groupItems.Count == 1) ? lowerMagnitude - 99 : 0;

        if (higherMagnitude == 0)
        {
            // Sort order of the last budget item in the group, or 0 if there is none
            var higherMagnitudeAsEntry =
                groupItems.LastOrDefault(i => i is IBudgetItemModel)?.SortOrder ?? 0;
            // Integer division truncates; e.g. last item 200 and last entry 300 give 200 + 50 =
            // 250. When the last entry is itself a budget item, the result equals its SortOrder,
            // and an empty list gives 0.
            higherMagnitude = higherMagnitudeAsEntry + Convert.ToInt32((lowerMagnitude - higherMagnitudeAsEntry) / 2);
        }

        return higherMagnitude;
    }

    #endregion

    #region Private Methods

    private async Task LoadDataAsync(CancellationToken cancellationToken)
    {
        // Loading needs an Id, set either by the caller or by a previous create or clone.
        if (string.IsNullOrEmpty(Id))
        {
            throw new ArgumentNullException(nameof(Id));
        }

        var response = await budgetRepository.GetBudgetAsync(Id, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new BudgetLoadException(response.StatusCode, response.Error);
        }

        ResetBudgetItems(response.Data!);
    }

    private async Task CreateNewBudgetAsync(CancellationToken cancellationToken)
    {
        var response = await budgetRepository.CreateBudgetAsync(Month, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new BudgetCreateException(response.StatusCode, response.Error);
        }

        (Id, IEnumerable<IBudgetGroupItemModel> budgetItems) = response.Data;
        // The tuple deconstruction above assigns the Id property and a local list that shadows the
        // budgetItems field; the new budget also becomes the app's selected budget.
        appData.SelectedBudgetId = response.Data.Item1;
        ResetBudgetItems(budgetItems);
    }

    private async Task CloneBudgetAsync(string previousBudgetId, CancellationToken cancellationToken)
    {
        var response = await budgetRepository.CloneBudgetAsync(previousBudgetId, Month, cancellationToken);
        if (!response.IsSuccessful)
        {
            throw new BudgetCloneException(response.StatusCode, response.Error);
        }

        (Id, IEnumerable<IBudgetGroupItemModel> budgetItems) = response.Data;
        // The cloned budget becomes the selected budget before its items are loaded into the list.
        appData.SelectedBudgetId = response.Data.Item1;
        ResetBudgetItems(budgetItems);

        // The reminder service receives the items only after they are in the list and subscribed.
        await scheduleReminderService.BudgetClonedAsync(BudgetItems);
    }

    private decimal CalculateTotalLeftToBudget()
    {
        // Example: income 5000 and expenses 4800 give 200; the result is negative when expenses
        // exceed income.
        return TotalPlannedIncome - TotalPlannedExpenses;
    }

    private decimal CalculateTotalPlannedIncome()
    {
        // The Count check returns zero without running the query when the list is empty.
        return BudgetItems.Count == 0
            ? decimal.Zero
            : BudgetItems.OfType<IIncomeBudgetItemModel>().Sum(budgetItem => budgetItem.PlannedAmount);
    }

    private decimal CalculateTotalPlannedExpenses()
    {
        // Expenses are every budget item that is not income; group entries are excluded by OfType.
        return BudgetItems.Count == 0
            ? decimal.Zero
            : BudgetItems.OfType<IBudgetItemModel>().Where(x => x is not IIncomeBudgetItemModel).Sum(budgetItem => budgetItem
                .PlannedAmount);
    }

    private decimal CalculateTotalSpent()
    {
        return BudgetItems.Count == 0
            ? decimal.Zero
            : BudgetItems.OfType<IBudgetItemModel>().Where(x => x is not IIncomeBudgetItemModel).Sum(budgetItem => budgetItem
                .TrackedAmount);
    }

    private decimal CalculateTotalRemainingToSpend()
    {
        var totalAllocations = BudgetItems.Count == 0
            ? decimal.Zero
            : BudgetItems.OfType<IBudgetItemModel>().Where(x => x is not IIncomeBudgetItemModel)
                         .Sum(budgetItem => budgetItem.AllocationAmountSummed);
        // Adds TotalPlannedIncome to the summed AllocationAmountSummed of non-income items, so
        // this total also goes stale whenever planned amounts change.
        return TotalPlannedIncome + totalAllocations;
    }

    private bool ContainsValidFillSchedule()
    {
        // True when at least one budget item has a fill schedule.
        return BudgetItems.Count != 0 &&
               BudgetItems.OfType<IBudgetItemModel>().Any(bi => bi.FillSchedule is not null);
    }

    private void OnItemPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Names not in propertyChangeActions are ignored, so only the mapped properties affect the
        // totals.
        if (e.PropertyName is not null && propertyChangeActions.TryGetValue(e.PropertyName, out var propertyAction))
        {
            propertyAction();
        }
    }

    private void ResetBudgetItems(IEnumerable<IBudgetGroupItemModel> items)
    {
        try
        {
            // Old items lose this model's handlers before the new ones are subscribed, so a
            // replaced item cannot keep changing the totals.
            UnsubscribeBudgetItems(budgetItems);
            // Subscription happens inside Select, as Reset enumerates the new items.
            budgetItems.Reset(items.Select(SubscribeBudgetItemPropertyChanged));
            // Allocations are resynced after the list has changed.
            allocationSyncService.ReSyncAllocations();
            NotifyWhenItemCollectionChanged();
        }
        catch (OverflowException ex)
        {
            // An OverflowException here is logged rather than thrown, and IsLoaded still becomes
            // true.
            ex.LogException();
        }
        finally
        {
            IsLoaded = true;
        }
    }

    private void ReplaceBudgetItem(IBudgetItemModel existingItem, IBudgetItemModel replacementItem)
    {
        UnsubscribeBudgetItem(existingItem);
        SubscribeBudgetItemPropertyChanged(replacementItem);

        // The index is captured before removal; -1 means not found, and the item is then appended.
        var budgetItemIndex = budgetItems.IndexOf(existingItem);
        var existsInBounds = budgetItemIndex >= 0 && budgetItemIndex < budgetItems.Count;

        ReplaceAtIndex(existingItem, replacementItem, existsInBounds, budgetItemIndex);

        NotifyWhenItemCollectionChanged();
    }

    // Helper used to define the actual replacement of a collection item, to avoid a ternary
    // This is split out to help unit testing
    private void ReplaceAtIndex(IBudgetItemModel existingItem, IBudgetItemModel replacementItem,
        bool existsInBounds, int budgetItemIndex)
    {
        // Removing first shifts later items down by one, so inserting at the old index puts the
        // replacement exactly where the old item was.
        budgetItems.Remove(existingItem);
        if (existsInBounds)
        {
            budgetItems.Insert(budgetItemIndex, replacementItem);
        }
        else
        {
            budgetItems.Add(replacementItem);
        }
    }

    private IBudgetGroupItemModel SubscribeBudgetItemPropertyChanged(IBudgetGroupItemModel item)
    {
        // Only budget items are wired to the totals, so group entries get no PropertyChanged
        // handler.
        if (item is IBudgetItemModel budgetItemModel)
        {
            budgetItemModel.PropertyChanged += OnItemPropertyChanged;
        }

        if (item is ICreateBudgetItemModel createBudgetItemModel)
        {
            // Create rows receive CreateBudgetItemAsync as their creator delegate.
            createBudgetItemModel.BudgetItemCreatorTask = CreateBudgetItemAsync;
        }

        if (item is ISnowballDebtBudgetItemModel debtItem)
        {
            debtItem.SnowballInvalidated += OnSnowballInvalidated;
        }

        // Returns the item so the method can be passed straight to Select.
        return item;
    }

    private async void OnSnowballInvalidated(object? sender, EventArgs e)
    {
        // Wait(0) does not block: if a refresh is already running, this event is dropped rather
        // than queued.
        if (!snowballLock.Wait(0))
        {
            return;
        }

        try
        {
            await ProcessSnowballInvalidatedAsync();
        }
        finally
        {
            // Released in finally so a failed refresh cannot leave the lock held.
            snowballLock.Release();
        }
    }

    private async Task ProcessSnowballInvalidatedAsync()
    {
        try
        {
            // CancellationToken.None is used because the event handler has no caller token.
            var result = await budgetRepository.GetSnowballAsync(CancellationToken.None);
            if (!result.IsSuccessful)
            {
                // An unsuccessful response leaves every debt's state as it was.
                return;
            }

            foreach (var debt in BudgetItems.OfType<IStatefullSnowballDebtBudgetItem>())
            {
                // Debts missing from the snowball result keep their previous state.
                if (result.Data!.TryGetValue(debt.DebtExternalId, out var snowballState))
                {
                    debt.SetSnowballState(snowballState);
                }
            }

            // SmallestDebt is raised again because balances and paid-off state may have changed.
            OnPropertyChanged(nameof(SmallestDebt));
        }
        catch (Exception ex)
        {
            // Every exception is logged so none escapes the async void handler.
            ex.LogException();
        }
    }

    internal async Task CreateBudgetItemAsync(BudgetGroupContract budgetGroupContract, string label, decimal amount,
        CancellationToken cancellationToken)
    {
        VerifyValidBudgetOrThrow();

        // Here we are determining the final index for the newly created budget item
        // This will prevent the new item from getting tossed outside of the group due to trying to
        // evenly space them out amongst both items and non-items
        var itemsInGroup = BudgetItems
                           .Where(i => i is IBudgetItemModel gi &&
                                       gi.GroupId == budgetGroupContract.Id.ToString() ||
                                       i is not IBudgetItemModel &&
                                       i.Id == budgetGroupContract.Id.ToString())
                           .OrderBy(i => i.SortOrder)
                           .ToList();
        // The group's entries are budget items whose GroupId matches plus non-item entries whose
        // own Id equals the group Id, all sorted by SortOrder before the insertion point is
        // chosen.
        var sortOrder = FindInsertionPointInGroup(itemsInGroup);

        // Group order of the last entry in the group, or 0 if the group is empty
        var groupOrder = itemsInGroup.LastOrDefault()?.GroupOrder ?? 0;

        // The contract carries the group's Id and Type; sort order and group order go to the
        // repository as separate arguments.
        var createdBudgetItem = new BudgetItemContract
        {
            BudgetId = Id!,
            Label = label,
            PlannedAmount = amount,
            GroupId = budgetGroupContract.Id,
            Type = budgetGroupContract.Type,
        };

        var createResponse = await budgetRepository.CreateBudgetItemAsync(
            budgetGroupContract,
            createdBudgetItem,
            sortOrder,
            Month,
            groupOrder,
            cancellationToken);

        // A 400 maps to a BudgetItemErrorCode by the server's error code; other failures keep the
        // raw status and error.
        switch (createResponse)
        {
            case { IsSuccessful: false, StatusCode: 400 }:
            {
                throw createResponse.Error switch
                {
                    "item_label_conflict_target_month" => new BudgetItemCreateException(createResponse.StatusCode,
                        "Budget item name already exists in the selected month. Item Name: " + label,
                        BudgetItemErrorCode.ItemLabelConflictTargetMonth),
                    "invalid_item_type" => new BudgetItemCreateException(createResponse.StatusCode,
                        "Budget item name already exists in a previous or future budget as a different item type. Item Name: " +
                        label, BudgetItemErrorCode.InvalidItemType),
                    _ => new BudgetItemCreateException(createResponse.StatusCode,
                        "Error creating the Budget Item with label: " + label + ". " + createResponse.Error,
                        BudgetItemErrorCode.UnknownError)
                };
            }
            case not null when !createResponse.IsSuccessful:
                throw new BudgetItemCreateException(createResponse.StatusCode, createResponse.Error);
        }

        AddNewBudgetItem(createResponse.Data);
    }

    /// <summary>
    /// Attaches the same handlers as SubscribeBudgetItemPropertyChanged except the creator
    /// delegate, appends the item and refreshes the totals.
    /// </summary>
    private void AddNewBudgetItem(IBudgetItemModel budgetItemModel)
    {
        budgetItemModel.PropertyChanged += OnItemPropertyChanged;
        budgetItems.Add(budgetItemModel);
        NotifyWhenItemCollectionChanged();

        if (budgetItemModel is ISnowballDebtBudgetItemModel debtItem)
        {
            debtItem.SnowballInvalidated += OnSnowballInvalidated;
        }
    }

    private void RemoveBudgetItem(IBudgetItemModel budgetItemModel)
    {
        // Mirrors AddNewBudgetItem: handlers are removed so the deleted item no longer updates
        // this budget's totals.
        budgetItemModel.PropertyChanged -= OnItemPropertyChanged;
        budgetItems.Remove(budgetItemModel);
        NotifyWhenItemCollectionChanged();

        if (budgetItemModel is ISnowballDebtBudgetItemModel debtItem)
        {
            debtItem.SnowballInvalidated -= OnSnowballInvalidated;
        }
    }

    private void UnsubscribeBudgetItems(IEnumerable<IBudgetGroupItemModel>? items)
    {
        if (items is not null)
        {
            // Only budget items carry handlers, so group entries are skipped.
            foreach (var budgetItemModel in items.OfType<IBudgetItemModel>())
            {
                UnsubscribeBudgetItem(budgetItemModel);
            }
        }
    }

    private void UnsubscribeBudgetItem(IBudgetItemModel item)
    {
        item.PropertyChanged -= OnItemPropertyChanged;
        if (item is ISnowballDebtBudgetItemModel debtItem)
        {
            debtItem.SnowballInvalidated -= OnSnowballInvalidated;
        }
    }

    private Dictionary<string, Action> CreatePropertyActions()
    {
        // Keys are plain property-name strings, so any item raising PropertyChanged with one of
        // these names triggers the action, whatever its type.
        return new Dictionary<string, Action>
        {
            // Budget Item fields which influence the total planned income field
            { nameof(IBudgetItemModel.PlannedAmount), NotifyBudgetItemPlannedAmountChanged },

            // Budget Item fields which influence the total spent field
            { nameof(ExpenseBudgetItemModel.TrackedAmount), NotifyBudgetItemTrackedAmountChanged },

            // Budget Item fields which may potentially influence the total allocation amount
            { nameof(ExpenseBudgetItemModel.AllocationAmountSummed), NotifyBudgetItemAllocationAmountSummedChanged },

            // Budget Item fields which influence the HasValidFillSchedule field
            { nameof(BudgetItemModelBase.FillSchedule), NotifyFillScheduleChanged },

            // Budget Item fields which influence the FavoriteBudgetItems  Field
            { nameof(BudgetItemModelBase.IsFavorite), NotifyFavoriteBudgetItemsChanged },
        };
    }

    private void NotifyWhenItemCollectionChanged()
    {
        // A change to the collection refreshes every cached total; the allocation total is covered
        // through the planned-amount notifier.
        this.NotifyBudgetItemPlannedAmountChanged();
        this.NotifyBudgetItemTrackedAmountChanged();
        this.NotifyFillScheduleChanged();
        this.NotifyFavoriteBudgetItemsChanged();
    }

    /// <summary>
    /// Left-to-budget depends on both income and expenses, so all three caches are cleared
    /// together.
    /// </summary>
    private void NotifyBudgetItemPlannedAmountChanged()
    {
        totalPlannedIncome = null;
        totalPlannedExpenses = null;
        totalLeftToBudget = null;
        OnPropertyChanged(nameof(TotalPlannedIncome));
        OnPropertyChanged(nameof(TotalPlannedExpenses));
        OnPropertyChanged(nameof(TotalLeftToBudget));
        OnPropertyChanged(nameof(HasNoPlannedAmounts));

        // TotalRemainingToSpend includes TotalPlannedIncome, so it has to be cleared as well.
        this.NotifyBudgetItemAllocationAmountSummedChanged();
    }

    private void NotifyBudgetItemTrackedAmountChanged()
    {
        totalSpent = null;
        OnPropertyChanged(nameof(TotalSpent));
    }

    private void NotifyBudgetItemAllocationAmountSummedChanged()
    {
        totalRemainingToSpend = null;
        OnPropertyChanged(nameof(TotalRemainingToSpend));
        OnPropertyChanged(nameof(FavoriteBudgetItems));
    }

    private void NotifyFillScheduleChanged()
    {
        // Null forces ContainsValidFillSchedule to run again on the next read.
        hasValidFillSchedule = null;
        OnPropertyChanged(nameof(HasValidFillSchedule));
    }

    private void NotifyFavoriteBudgetItemsChanged()
    {
        OnPropertyChanged(nameof(FavoriteBudgetItems));
    }

    private void VerifyValidBudgetOrThrow()
    {
        // Id is checked before IsLoaded, so a budget that was never created reports
        // BudgetDoesNotExistException even when IsLoaded is false.
        if (Id is null)
        {
            throw new BudgetDoesNotExistException();
        }

        if (!IsLoaded)
        {
            throw new BudgetNotLoadedException(Id);
        }
    }

    #endregion
}
