/*
 * Adapts the remote budget and debt snowball clients to the app's models by turning each client
 * result into a RepositoryResult that carries the status code plus either mapped data or the
 * error. Most methods parse a string item or group id to long, make one client call with a fresh
 * CorrelationVector, and map the response. Whole-budget reads pair the budget contract with its
 * fill schedules, which are requested only when the fill schedule feature is on. ToBudgetItems
 * then flattens the groups into an ordered sequence of item models, each group followed by a
 * footer model. GetBudgetAsync updates the two migration flags that callers read later, and the
 * constructor hands the model factory a reference back to this repository.
 */
using Lorrivik.SelsaRa.Budget.Client;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule;
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.Models.Factories;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using EveryDollar.Shared.DebtSnowball.ApiClient;
using EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;
using EveryDollar.Common;
using static Lorrivik.SelsaRa.Budget.Client.Contracts.BudgetItemType;
using Microsoft.CorrelationVector;
using FillScheduleContract = Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule.FillScheduleContract;


namespace EveryDollar.Domains.Budget.Services;

public class BudgetRepository : IBudgetRepository
{
    /// <summary>
    /// Told to drop local allocations after a confirmed item delete, and passed into every
    /// BudgetModel built here.
    /// </summary>
    private readonly IAllocationSyncService allocationSyncService;
    /// <summary>
    /// Its IsFillSchedulesEnabled flag decides whether fill schedules are fetched or cloned at all.
    /// </summary>
    private readonly IAppFeatures appFeatures;
    private readonly IBudgetClient budgetClient;
    /// <summary>
    /// Builds each item model for ToBudgetItems and CreateBudgetItemAsync, and holds a
    /// back-reference to this repository.
    /// </summary>
    private readonly IBudgetItemModelFactory budgetItemModelFactory;
    private readonly IDebtSnowballApiClient debtSnowballApiClient;
    /// <summary>
    /// Not used directly here; it is passed on to each BudgetModel that ToBudgetModel creates.
    /// </summary>
    private readonly IScheduleReminderService _scheduleReminderService;
    private readonly AppData _appData;
    
    /// <summary>
    /// Sticky flag: GetBudgetAsync sets it to true when a loaded budget reports migrated debts but
    /// never sets it back to false; ClearAreDebtsMigrated does that.
    /// </summary>
    public bool AreDebtsMigrated { get; set; }
    
    /// <summary>
    /// Overwritten by every successful GetBudgetAsync with the loaded budget's value, so it
    /// reflects the most recently loaded budget.
    /// </summary>
    public bool IsBudgetMigrated { get; set; }

    public BudgetRepository(
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures,
        IBudgetClient budgetClient,
        IBudgetItemModelFactory budgetItemModelFactory,
        IDebtSnowballApiClient debtSnowballApiClient,
        IScheduleReminderService scheduleReminderService,
        AppData appData)
    {
        this.allocationSyncService = allocationSyncService;
        this.appFeatures = appFeatures;
        this.budgetClient = budgetClient;
        this.budgetItemModelFactory = budgetItemModelFactory;
        // The factory receives this repository during construction, before any Create call made
        // from this class, which sets up a two-way reference between the two objects.
        this.budgetItemModelFactory.SetBudgetRepository(this);

        this.debtSnowballApiClient = debtSnowballApiClient;
        _scheduleReminderService = scheduleReminderService;
        _appData = appData;
    }

    /// <summary>
    /// Needed because GetBudgetAsync only ever raises AreDebtsMigrated, so the flag stays true
    /// until it is cleared here.
    /// </summary>
    public void ClearAreDebtsMigrated()
    {
        AreDebtsMigrated = false;
    }

    /// <summary>
    /// Fetches the budget summary list and maps each entry to a BudgetModel; the mapping is a
    /// deferred Select, so enumerating the result more than once builds new BudgetModel instances
    /// each time.
    /// </summary>
    public async Task<RepositoryResult<IEnumerable<IBudgetModel>>> GetBudgetsAsync(CancellationToken cancellationToken)
    {
        var result = await budgetClient.GetBudgetSummaryAsync(new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new RepositoryResult<IEnumerable<IBudgetModel>>(result.StatusCode, ToBudgetsModel(result.Data))
            : RepositoryResult<IEnumerable<IBudgetModel>>.Failure(result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> GetBudgetAsync(
        string budgetId,
        CancellationToken cancellationToken)
    {
        // Both requests are started before either is awaited, so the budget load and the fill
        // schedule load run concurrently.
        var getBudgetTask = budgetClient.GetBudgetAsync(budgetId, new CorrelationVector(), cancellationToken);
        var getFillSchedulesTask = GetFillSchedulesAsync(budgetId, cancellationToken);

        // Reading .Result afterwards does not block because WhenAll has completed both tasks; if
        // either task throws, WhenAll rethrows here instead.
        await Task.WhenAll(getBudgetTask, getFillSchedulesTask);

        var result = getBudgetTask.Result;
        var fillSchedulesResult = getFillSchedulesTask.Result;
        // A budget failure is checked first and wins over a fill schedule failure, because the
        // items cannot be built without the budget.
        if (!result.IsSuccessful)
        {
            return RepositoryResult<IEnumerable<IBudgetGroupItemModel>>.Failure(result.StatusCode, result.Error);
        }

        // A null result means the fill schedule feature is off, not a failure, so the load
        // continues with no schedules.
        if (fillSchedulesResult != null && !fillSchedulesResult.IsSuccessful)
        {
            return RepositoryResult<IEnumerable<IBudgetGroupItemModel>>.Failure(fillSchedulesResult.StatusCode, fillSchedulesResult.Error);
        }

        // Only a true value is copied, which keeps AreDebtsMigrated true across later loads of
        // budgets that report false.
        if (result.Data.AreDebtsMigrated)
        {
            AreDebtsMigrated = result.Data.AreDebtsMigrated;
        }

        IsBudgetMigrated = result.Data.IsBudgetMigrated;

        // ToBudgetItems is an iterator, so the item models are built when the caller enumerates
        // the result, and again on each further enumeration.
        return new RepositoryResult<IEnumerable<IBudgetGroupItemModel>>(result.StatusCode, ToBudgetItems(result.Data, fillSchedulesResult?.Data));
    }

    /// <summary>
    /// Creates an empty or default budget for the given month; no fill schedules are passed, so
    /// every resulting item model gets a null fill schedule.
    /// </summary>
    public async Task<RepositoryResult<(string budgetId, IEnumerable<IBudgetGroupItemModel> groups)>> CreateBudgetAsync(DateTime destinationDate, CancellationToken cancellationToken)
    {
        var result = await budgetClient.CreateBudgetAsync(destinationDate, new CorrelationVector(), cancellationToken);
        if (!result.IsSuccessful)
        {
            return RepositoryResult<(string BudgetId, IEnumerable<IBudgetGroupItemModel> Model)>.Failure(result.StatusCode, result.Error);
        }

        return new RepositoryResult<(string BudgetId, IEnumerable<IBudgetGroupItemModel> Model)>(
            result.StatusCode,
            (result.Data.Id, ToBudgetItems(result.Data)));
    }

    public async Task<RepositoryResult<IBudgetItemModel>> CreateBudgetItemAsync(
        BudgetGroupContract budgetGroupContract,
        BudgetItemContract budgetItemContract,
        int position,
        DateTime budgetMonth,
        int groupPosition,
        CancellationToken cancellationToken)
    {
        // The target budget id comes from the item contract, not from the group contract.
        var result = await budgetClient.CreateBudgetItemAsync(budgetItemContract.BudgetId, budgetItemContract, new CorrelationVector(), cancellationToken);
        // The position, month and group position are passed through to the factory unchanged, and
        // the new item starts without a fill schedule.
        return result.IsSuccessful
            ? new RepositoryResult<IBudgetItemModel>(result.StatusCode, budgetItemModelFactory.Create(budgetGroupContract, result.Data, position, budgetMonth, groupPosition, null))
            : RepositoryResult<IBudgetItemModel>.Failure(result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult> CreateSnowballDebtBudgetItemAsync(
        string budgetId,
        string groupId,
        SnowballDebtBudgetItem toBeCreated,
        CancellationToken cancellationToken)
    {
        // A group id that is not numeric throws ArgumentOutOfRangeException instead of returning a
        // failed result; the methods below that take ids follow the same rule.
        var parsed = long.TryParse(groupId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(groupId));
        }

        var groupIdAsLong = result;

        // Maps the snowball debt onto a budget item contract: OriginalBalance becomes
        // BudgetStartingBalance, Balance becomes DebtBalance, and the debt type is converted with
        // ToBudgetDebtTypeContract.
        var debtRequestViewModel = new BudgetItemContract
        {
            Label = toBeCreated.Label,
            DebtType = toBeCreated.DebtType.ToBudgetDebtTypeContract(),
            DebtBalance = toBeCreated.Balance,
            BudgetStartingBalance = toBeCreated.OriginalBalance,
            MinimumPayment = toBeCreated.MinimumPayment,
            DebtInterestRate = toBeCreated.InterestRate,
            GroupId = groupIdAsLong,
        };

        // Only the status comes back on success; the created item is not mapped to a model, so
        // callers must reload to see it.
        var createResult = await budgetClient.CreateSnowballDebtBudgetItemAsync(budgetId, debtRequestViewModel, new CorrelationVector(), cancellationToken);
        return createResult.IsSuccessful
            ? new RepositoryResult(createResult.StatusCode)
            : RepositoryResult.Failure(createResult.StatusCode, createResult.Error);
    }

    public async Task<RepositoryResult<FillSchedule>> CreateBudgetItemFillScheduleAsync(string budgetId, string budgetItemId, DateTime budgetMonth, decimal fillAmount, FillSchedule fillSchedule, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // The with expression makes the contract carry exactly these budget and item ids, whatever
        // ToContract fills in.
        var fillScheduleContract = fillSchedule.ToContract(budgetId, budgetItemIdAsLong) with
        {
            BudgetId = budgetId,
            BudgetItemId = budgetItemIdAsLong
        };

        // The upsert response is turned back into a model using the caller's budgetMonth and
        // fillAmount.
        var upsertResult = await budgetClient.UpsertBudgetItemFillScheduleAsync(budgetId, budgetItemIdAsLong, fillScheduleContract, new CorrelationVector(), cancellationToken);
        return upsertResult.IsSuccessful
            ? new RepositoryResult<FillSchedule>(upsertResult.StatusCode, upsertResult.Data.ToModel(budgetMonth, fillAmount))
            : RepositoryResult<FillSchedule>.Failure(upsertResult.StatusCode, upsertResult.Error);

    }

    public async Task<RepositoryResult<bool>> DeleteBudgetItemAsync(
        string budgetId,
        string budgetItemId,
        CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // Removes the item on the server; local state is changed only after that call succeeds.
        var deleteResult = await budgetClient.DeleteBudgetItemAsync(budgetId, budgetItemIdAsLong, new CorrelationVector(), cancellationToken);
        if (deleteResult.IsSuccessful)
        {
            // Allocations are removed by the original string id only after the server confirms the
            // delete; on failure they stay untouched.
            allocationSyncService.RemoveAllocationsByBudgetItem(budgetItemId);
            // On this path the returned Data is always true.
            return new RepositoryResult<bool>(deleteResult.StatusCode, deleteResult.IsSuccessful);
        }

        return RepositoryResult<bool>.Failure(deleteResult.StatusCode, deleteResult.Error);
    }

    public async Task<RepositoryResult<DueDateBudgetItemModel>> UpdateBudgetItemLabelAsync(string budgetId, string budgetItemId, string newLabel, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // The patch sets only Label, so the item's other fields are left out of the request.
        var patchResult = await budgetClient.UpdateBudgetItemAsync(
            budgetId,
            budgetItemIdAsLong,
            new BudgetItemPatchRequestContract { Label = newLabel},
            new CorrelationVector(),
            cancellationToken);
        if (patchResult.IsSuccessful)
        {
            // The returned model is built from the server's response rather than from newLabel, so
            // it shows what the server stored, including the current due date.
            var model = new DueDateBudgetItemModel
            {
                Label = patchResult.Data.Label,
                DueDate = patchResult.Data.DueDate == null ? null : patchResult.Data.DueDate
            };
            return new RepositoryResult<DueDateBudgetItemModel>(patchResult.StatusCode, model);
        }

        return RepositoryResult<DueDateBudgetItemModel>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<bool>> UpdateBudgetItemFavoriteAsync(string budgetId, string budgetItemId, bool isFavorite, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        var patchResult = await budgetClient.UpdateBudgetItemAsync(
            budgetId,
            budgetItemIdAsLong,
            new BudgetItemPatchRequestContract { IsFavorite = isFavorite },
            new CorrelationVector(),
            cancellationToken);
        // Returns the favorite state reported back by the server, not the value that was sent.
        return patchResult.IsSuccessful
            ? new RepositoryResult<bool>(patchResult.StatusCode, patchResult.Data.IsFavorite)
            : RepositoryResult<bool>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<decimal>> UpdateBudgetItemPlannedAmountAsync(string budgetId, string budgetItemId, decimal plannedAmount, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // The request field is AmountBudgeted, while the value returned is the response's
        // PlannedAmount.
        var patchResult = await budgetClient.UpdateBudgetItemAsync(
            budgetId,
            budgetItemIdAsLong,
            new BudgetItemPatchRequestContract { AmountBudgeted = plannedAmount },
            new CorrelationVector(),
            cancellationToken);
        return patchResult.IsSuccessful
            ? new RepositoryResult<decimal>(patchResult.StatusCode, patchResult.Data.PlannedAmount)
            : RepositoryResult<decimal>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<decimal>> UpdateBudgetItemStartingBalanceAsync(string budgetId, string budgetItemId, decimal startingBalance, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // Sends the value as OriginalStartingBalance and returns the response's
        // BudgetStartingBalance.
        var patchResult = await budgetClient.UpdateBudgetItemAsync(
            budgetId,
            budgetItemIdAsLong,
            new BudgetItemPatchRequestContract { OriginalStartingBalance = startingBalance },
            new CorrelationVector(),
            cancellationToken);
        return patchResult.IsSuccessful
            ? new RepositoryResult<decimal>(patchResult.StatusCode, patchResult.Data.BudgetStartingBalance)
            : RepositoryResult<decimal>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<BudgetItemContract>> UpdateBudgetItemOriginalBalanceAsync(string budgetId, string budgetItemId, decimal originalBalance, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // Sends the same patch field as UpdateBudgetItemStartingBalanceAsync, but returns the
        // whole updated item contract instead of a single amount.
        var patchResult = await budgetClient.UpdateBudgetItemAsync(
            budgetId,
            budgetItemIdAsLong,
            new BudgetItemPatchRequestContract { OriginalStartingBalance = originalBalance },
            new CorrelationVector(),
            cancellationToken);
        return patchResult.IsSuccessful
            ? new RepositoryResult<BudgetItemContract>(patchResult.StatusCode, patchResult.Data)
            : RepositoryResult<BudgetItemContract>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<decimal>> UpdateBudgetItemTargetAmountAsync(string budgetId, string budgetItemId, decimal targetAmount, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // Target amounts go through a dedicated fund endpoint rather than the generic item patch.
        var patchResult = await budgetClient.UpdateBudgetItemFundTargetAmountAsync(budgetId, budgetItemIdAsLong, targetAmount, new CorrelationVector(), cancellationToken);
        return patchResult.IsSuccessful
            ? new RepositoryResult<decimal>(patchResult.StatusCode, patchResult.Data.FundTargetAmount)
            : RepositoryResult<decimal>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<FillSchedule>> UpdateBudgetItemFillScheduleAsync(string budgetId, string budgetItemId, DateTime budgetMonth, decimal fillAmount, FillSchedule fillSchedule, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // This endpoint takes only the contract, so the budget and item ids travel inside it; the
        // with expression sets them from the arguments.
        var fillScheduleContract = fillSchedule.ToContract(budgetId, budgetItemIdAsLong) with
        {
            BudgetId = budgetId,
            BudgetItemId = budgetItemIdAsLong
        };

        var getResult = await budgetClient.UpdateBudgetItemFillScheduleAsync(fillScheduleContract, new CorrelationVector(), cancellationToken);
        return getResult.IsSuccessful
            ? new RepositoryResult<FillSchedule>(getResult.StatusCode, getResult.Data.ToModel(budgetMonth, fillAmount))
            : RepositoryResult<FillSchedule>.Failure(getResult.StatusCode, getResult.Error);

    }

    public async Task<RepositoryResult<DueDateContract>> UpdateBudgetItemDueDateAsync(
        string budgetId,
        string itemId,
        DueDateContract dueDateContract,
        CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(itemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(itemId));
        }

        var budgetItemIdAsLong = result;

        // The date is sent as text in year-month-day form, which drops any time of day, and
        // IsRecurringMonthly maps to Recurring.
        var patchRequest = new BudgetItemDueDateRequestContract
        {
            DueDate = dueDateContract.Date.ToString("yyyy-MM-dd"),
            Recurring = dueDateContract.IsRecurringMonthly
        };

        var updateResult = await budgetClient.UpdateBudgetItemDueDateAsync(budgetId, budgetItemIdAsLong, patchRequest,
            new CorrelationVector(), cancellationToken);
        // Returns the due date as stored by the server, which may differ from the request.
        return updateResult.IsSuccessful
            ? new RepositoryResult<DueDateContract>(updateResult.StatusCode, updateResult.Data.DueDate)
            : RepositoryResult<DueDateContract>.Failure(updateResult.StatusCode, updateResult.Error);
    }

    public async Task<RepositoryResult> DeleteBudgetItemDueDateAsync(
        string budgetId,
        string itemId,
        CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(itemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(itemId));
        }

        var budgetItemIdAsLong = result;

        // Clears the item's due date on the server and returns only the status.
        var deleteResult = await budgetClient.DeleteBudgetItemDueDateAsync(budgetId, budgetItemIdAsLong, new CorrelationVector(), cancellationToken);

        return deleteResult.IsSuccessful
            ? new RepositoryResult(deleteResult.StatusCode)
            : RepositoryResult.Failure(deleteResult.StatusCode, deleteResult.Error);
    }

    public async Task<RepositoryResult<string>> UpdateBudgetItemNoteAsync(string budgetId, string budgetItemId, string note, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(budgetItemId, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(budgetItemId));
        }

        var budgetItemIdAsLong = result;

        // The patch sets only Note; the returned string is the note stored by the server.
        var patchResult = await budgetClient.UpdateBudgetItemAsync(
            budgetId,
            budgetItemIdAsLong,
            new BudgetItemPatchRequestContract { Note = note },
            new CorrelationVector(),
            cancellationToken);
        return patchResult.IsSuccessful
            ? new RepositoryResult<string>(patchResult.StatusCode, patchResult.Data.Note)
            : RepositoryResult<string>.Failure(patchResult.StatusCode, patchResult.Error);
    }

    public async Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> ResetBudgetAsync(string budgetId, CancellationToken cancellationToken)
    {
        // Starts the reset and hands the pending task to ReloadBudgetAsync, which awaits it before
        // fetching fill schedules.
        var resetBudgetTask = budgetClient.ResetBudgetAsync(budgetId, new CorrelationVector(), cancellationToken);
        return await ReloadBudgetAsync(resetBudgetTask, budgetId, cancellationToken);
    }

    public async Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> ResetBudgetPlannedAmountsAsync(string budgetId, CancellationToken cancellationToken)
    {
        // Same reload path as ResetBudgetAsync, but the server resets only the planned amounts.
        var resetBudgetTask = budgetClient.ResetBudgetPlannedAmountsAsync(budgetId, new CorrelationVector(), cancellationToken);
        return await ReloadBudgetAsync(resetBudgetTask, budgetId, cancellationToken);
    }

    public async Task<RepositoryResult<(string budgetId, IEnumerable<IBudgetGroupItemModel> budgetItems)>> CloneBudgetAsync(string budgetIdToCloneFrom, DateTime budgetMonthToCloneTo, CancellationToken cancellationToken)
    {
        // Runs the two steps in order because cloning fill schedules needs the id of the new
        // budget.
        async Task<(BudgetServiceResult<BudgetContract>, BudgetServiceResult<List<FillScheduleContract>>?)> CloneBudgetWithFillSchedulesAsync()
        {
            var budgetResultResult = await budgetClient.CloneBudgetAsync(budgetIdToCloneFrom, budgetMonthToCloneTo, new CorrelationVector(), cancellationToken);

            if (!budgetResultResult.IsSuccessful)
            {
                // A failed clone returns a null fill schedule result, so fill schedule cloning is
                // skipped entirely.
                return (budgetResultResult, (BudgetServiceResult<List<FillScheduleContract>>?)null);
            }

            // Holds the awaited result, not a task; it is null when the fill schedule feature is
            // off.
            var fillSchedulesTask = await CloneFillSchedulesAsync(budgetResultResult.Data.Id, budgetIdToCloneFrom, cancellationToken);
            
            return (budgetResultResult, fillSchedulesTask);
        }

        (BudgetServiceResult<BudgetContract> budgetResult,  BudgetServiceResult<List<FillScheduleContract>>? fillSchedulesResult) = await CloneBudgetWithFillSchedulesAsync();

        if (!budgetResult.IsSuccessful)
        {
            return RepositoryResult<(string BudgetId, IEnumerable<IBudgetGroupItemModel> Model)>.Failure(budgetResult.StatusCode, budgetResult.Error);
        }

        // Null here means the feature is off, since the budget-failure case has already returned
        // above.
        if (fillSchedulesResult != null && !fillSchedulesResult.IsSuccessful)
        {
            return RepositoryResult<(string BudgetId, IEnumerable<IBudgetGroupItemModel> Model)>.Failure(fillSchedulesResult.StatusCode, fillSchedulesResult.Error);
        }

        return new RepositoryResult<(string BudgetId, IEnumerable<IBudgetGroupItemModel> Model)>(
            budgetResult.StatusCode,
            (budgetResult.Data.Id, ToBudgetItems(budgetResult.Data, fillSchedulesResult?.Data)));
    }

    public async Task<RepositoryResult> ReorderItemsAsync(string budgetId, IList<long> budgetItemIds, CancellationToken cancellationToken)
    {
        // Fewer than two ids returns a failure with status -99 without calling the service.
        if (budgetItemIds.Count < 2)
        {
            return RepositoryResult.Failure(-99, "Cannot Reorder less then two items");
        }

        var reorderResult = await budgetClient.ReorderBudgetItemsAsync(budgetId, budgetItemIds, new CorrelationVector(), cancellationToken);
        return reorderResult.IsSuccessful
            ? new RepositoryResult(reorderResult.StatusCode)
            : RepositoryResult.Failure(reorderResult.StatusCode, reorderResult.Error);
    }

    public async Task<RepositoryResult> ConvertBudgetItemToFundAsync(string budgetId, string id, decimal startingBalance, decimal targetAmount, CancellationToken cancellationToken)
    {
        var parsed = long.TryParse(id, out var result);
        if (!parsed)
        {
            throw new ArgumentOutOfRangeException(nameof(id));
        }
        var budgetItemIdAsLong = result;

        // The starting balance and target amount travel together in one convert request, and only
        // the status is returned.
        var convertResult = await budgetClient.ConvertBudgetItemToFundAsync(budgetId, budgetItemIdAsLong, new BudgetItemConvertRequest
        {
            StartingBalance = startingBalance,
            TargetAmount = targetAmount
        }, new CorrelationVector(), cancellationToken);
        return convertResult.IsSuccessful
            ? new RepositoryResult(convertResult.StatusCode)
            : RepositoryResult.Failure(convertResult.StatusCode, convertResult.Error);
    }

    public async Task<RepositoryResult<SnowballDebtBudgetItem>> UpdateBudgetItemSnowball(SnowballDebtBudgetItem snowballDebt, CancellationToken cancellationToken)
    {
        // Maps the item onto the debt snowball API's update request: Label becomes Name,
        // OriginalBalance becomes InitialBalance, Balance becomes CurrentBalance, and SortOrder is
        // sent as well.
        var updateRequest = new UpdateDebtRequestContract
        {
            Name = snowballDebt.Label,
            DebtType = snowballDebt.DebtType.ToSnowballDebtTypeContract(),
            InitialBalance = snowballDebt.OriginalBalance,
            CurrentBalance = snowballDebt.Balance,
            MinimumPayment = snowballDebt.MinimumPayment,
            InterestRate = snowballDebt.InterestRate,
            SortOrder = snowballDebt.SortOrder
        };

        // This call goes to the debt snowball API rather than the budget client, identifying the
        // debt by its snowball and debt external ids; the response is mapped back with
        // FromContract.
        var updateResult = await debtSnowballApiClient.UpdateDebtAsync(snowballDebt.SnowballExternalId, snowballDebt.DebtExternalId, updateRequest, new CorrelationVector(), cancellationToken);
        return updateResult.IsSuccessful
            ? new RepositoryResult<SnowballDebtBudgetItem>(updateResult.StatusCode, updateResult.Data.FromContract())
            : RepositoryResult<SnowballDebtBudgetItem>.Failure(updateResult.StatusCode, updateResult.Error);

    }

    public async Task<RepositoryResult> DeleteFillSchedulesAsync(string budgetId, CancellationToken cancellationToken)
    {
        // Deletes every fill schedule of the budget in one call.
        var deleteResult = await budgetClient.DeleteFillSchedulesAsync(budgetId, new CorrelationVector(), cancellationToken);
        return deleteResult.IsSuccessful
            ? new RepositoryResult(deleteResult.StatusCode)
            : RepositoryResult.Failure(deleteResult.StatusCode, deleteResult.Error);
    }

    public async Task<RepositoryResult<IDictionary<string, SnowballDebtBudgetItem>>> GetSnowballAsync(CancellationToken cancellationToken)
    {
        // Get-or-create, so a successful call returns a snowball even for a user who had none.
        var result = await debtSnowballApiClient.GetOrCreateDebtSnowballAsync(new CorrelationVector(), cancellationToken);
        if (!result.IsSuccessful)
        {
            return RepositoryResult<IDictionary<string, SnowballDebtBudgetItem>>.Failure(result.StatusCode,
                result.Error);
        }

        // A null Data, a null Debts list or an empty Debts list all produce an empty dictionary;
        // otherwise debts are keyed by DebtExternalId, and ToDictionary throws if two debts share
        // an external id.
        var debts = result.Data is not { Debts: { Count: > 0 } } ? new Dictionary<string, SnowballDebtBudgetItem>() : result.Data.Debts.ToDictionary(d => d.DebtExternalId, d => d.FromContract());
        
        return new RepositoryResult<IDictionary<string, SnowballDebtBudgetItem>>(result.StatusCode, debts);
    }

    /// <summary>
    /// Awaits the mutating call first and only then fetches fill schedules, so they reflect the
    /// state after the reset; unlike GetBudgetAsync, this runs sequentially and leaves the
    /// migration flags unchanged.
    /// </summary>
    private async Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> ReloadBudgetAsync(
        Task<BudgetServiceResult<BudgetContract>> resetBudgetTask,
        string budgetId,
        CancellationToken cancellationToken)
    {
        var budgetResult = await resetBudgetTask;
        if (!budgetResult.IsSuccessful)
        {
            return RepositoryResult<IEnumerable<IBudgetGroupItemModel>>.Failure(budgetResult.StatusCode, budgetResult.Error);
        }

        var fillSchedulesResult = await GetFillSchedulesAsync(budgetId, cancellationToken);
        if (fillSchedulesResult != null && !fillSchedulesResult.IsSuccessful)
        {
            return RepositoryResult<IEnumerable<IBudgetGroupItemModel>>.Failure(fillSchedulesResult.StatusCode, fillSchedulesResult.Error);
        }

        return new RepositoryResult<IEnumerable<IBudgetGroupItemModel>>(budgetResult.StatusCode, ToBudgetItems(budgetResult.Data, fillSchedulesResult?.Data));
    }

    private async Task<BudgetServiceResult<List<FillScheduleContract>>?> GetFillSchedulesAsync(string budgetId, CancellationToken cancellationToken)
    {
        // Returning null rather than a failed result lets callers treat a disabled feature as
        // having no schedules.
        if (!appFeatures.IsFillSchedulesEnabled)
        {
            return null;
        }

        return await budgetClient.GetFillSchedulesAsync(budgetId, new CorrelationVector(), cancellationToken);
    }

    private async Task<BudgetServiceResult<List<FillScheduleContract>>?> CloneFillSchedulesAsync(string targetBudgetId, string sourceBudgetId, CancellationToken cancellationToken)
    {
        if (!appFeatures.IsFillSchedulesEnabled)
        {
            return null;
        }

        // Note the argument order: the new budget's id comes first and the source budget's id
        // second.
        return await budgetClient.CloneFillSchedulesAsync(targetBudgetId, sourceBudgetId, new CorrelationVector(), cancellationToken);
    }

    private IEnumerable<IBudgetModel> ToBudgetsModel(BudgetSummaryContract resultData)
    {
        return resultData.Budgets.Select(ToBudgetModel);
    }

    private IBudgetModel ToBudgetModel(BudgetSummaryItemContract budgetContract)
    {
        // Each model gets this repository and the shared services, but only Id and Month are set
        // from the summary.
        return new BudgetModel(this, _scheduleReminderService, allocationSyncService, _appData)
        {
            Id = budgetContract.Id,
            Month = budgetContract.Date
        };
    }

    /// <summary>
    /// Iterator that yields every item of a group followed by one footer for that group, in the
    /// order of Groups and Items.
    /// </summary>
    private IEnumerable<IBudgetGroupItemModel> ToBudgetItems(
        BudgetContract budgetContract,
        IEnumerable<FillScheduleContract>? fillSchedulesList = null)
    {
        // Schedules are indexed by BudgetItemId, and a duplicate id would make ToDictionary throw;
        // a null list yields an empty dictionary, so no item gets a schedule.
        var fillSchedules = fillSchedulesList
            ?.ToDictionary(f => f.BudgetItemId, f => f) ?? new();

        // indexItem runs across all groups and, multiplied by 100, becomes each row's position;
        // indexGroup starts at 30 and rises by one per group. For example, a first group with two
        // items gives positions 0 and 100, its footer gets 200, and the next group's items start
        // at 300 with group position 31.
        int indexItem = 0;
        int indexGroup = 30;
        foreach (BudgetGroupContract group in budgetContract.Groups)
        {
            foreach (BudgetItemContract c in group.Items)
            {
                // The fill amount is the planned amount for income items and its negation
                // otherwise, so an expense planned at 250 yields -250; items without a matching
                // schedule get null.
                FillSchedule? fillSchedule = fillSchedules.GetValueOrDefault(c.Id)
                    ?.ToModel(budgetContract.Date, c.Type == Income ? c.PlannedAmount : -c.PlannedAmount);

                // Income items always get group position 10, while all other items share their
                // group's indexGroup value.
                yield return budgetItemModelFactory.Create(
                    group,
                    c,
                    indexItem * 100,
                    budgetContract.Date,
                    c.Type == Income ? 10 : indexGroup,
                    fillSchedule);

                 indexItem++;
            }

            // Income groups get an income footer at group position 10 and debt groups get a debt
            // footer. Any other group gets a goal footer when its first item has a non-null Goal,
            // and an expense footer otherwise, including when the group is empty.
            IBudgetGroupItemModel budgetGroupFooter;
            switch (group.Type)
            {
                case Income:
                    budgetGroupFooter = new IncomeBudgetGroupFooterModel(group, indexItem * 100, 10);
                    break;

                case Debt:
                    budgetGroupFooter = new DebtBudgetGroupFooterModel(group, indexItem * 100, indexGroup);
                    break;

                default:
                    budgetGroupFooter = group.Items.FirstOrDefault()?.Goal != null
                        ? new GoalBudgetGroupFooterModel(group, indexItem * 100, indexGroup)
                        : new ExpenseBudgetGroupFooterModel(group, indexItem * 100, indexGroup);
                    break;
            }

            yield return budgetGroupFooter;

            // The footer takes up a position slot, so the next group's first item comes after it.
            indexItem++;
            // Increments for income groups too, even though those rows use the fixed value 10.
            indexGroup++;
        }
    }
}
