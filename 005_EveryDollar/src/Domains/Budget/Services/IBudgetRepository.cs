/*
 * Reads and changes budgets, budget items, fill schedules, due dates, notes and snowball debts.
 * Every data method is async, takes a CancellationToken and wraps its outcome in a
 * RepositoryResult, which is generic when a value comes back, so callers read success and value
 * from that wrapper. Most methods identify a budget by a string budgetId and an item by a string
 * item id. Two migration flags sit alongside the data methods as settable properties.
 */
using EveryDollar.Domains.Budget.Models;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Services;

public interface IBudgetRepository
{
    /// <summary>
    /// Can be set directly and also reset through ClearAreDebtsMigrated; IsBudgetMigrated has no
    /// matching clear method here.
    /// </summary>
    bool AreDebtsMigrated { get; set; }
    bool IsBudgetMigrated { get; set; }
    void ClearAreDebtsMigrated();
    Task<RepositoryResult<IEnumerable<IBudgetModel>>> GetBudgetsAsync(CancellationToken cancellationToken);
    Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> GetBudgetAsync(string budgetId, CancellationToken cancellationToken);
    /// <summary>
    /// Returns the new budget's id together with its groups as a tuple, so one call yields both.
    /// </summary>
    Task<RepositoryResult<(string budgetId, IEnumerable<IBudgetGroupItemModel> groups)>> CreateBudgetAsync(DateTime destinationDate, CancellationToken cancellationToken);
    /// <summary>
    /// Takes the group and item contracts, the item's position, the group's position and the budget
    /// month, but no budget id.
    /// </summary>
    Task<RepositoryResult<IBudgetItemModel>> CreateBudgetItemAsync(BudgetGroupContract budgetGroupContract, BudgetItemContract budgetItemContract, int position, DateTime budgetMonth, int groupPosition, CancellationToken cancellationToken);
    /// <summary>
    /// Has the same parameter list as UpdateBudgetItemFillScheduleAsync and returns the resulting
    /// FillSchedule.
    /// </summary>
    Task<RepositoryResult<FillSchedule>> CreateBudgetItemFillScheduleAsync(string budgetId, string budgetItemId, DateTime budgetMonth, decimal fillAmount, FillSchedule fillSchedule, CancellationToken cancellationToken);
    Task<RepositoryResult> CreateSnowballDebtBudgetItemAsync(string budgetId, string groupId, SnowballDebtBudgetItem toBeCreated, CancellationToken cancellationToken);
    Task<RepositoryResult<bool>> DeleteBudgetItemAsync(string budgetId, string budgetItemId, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a DueDateBudgetItemModel rather than only the new label.
    /// </summary>
    Task<RepositoryResult<DueDateBudgetItemModel>> UpdateBudgetItemLabelAsync(string budgetId, string budgetItemId, string newLabel, CancellationToken cancellationToken);
    Task<RepositoryResult<bool>> UpdateBudgetItemFavoriteAsync(string budgetId, string budgetItemId, bool isFavorite, CancellationToken cancellationToken);
    /// <summary>
    /// Like the starting balance and target amount updates, returns the resulting value as a
    /// decimal.
    /// </summary>
    Task<RepositoryResult<decimal>> UpdateBudgetItemPlannedAmountAsync(string budgetId, string budgetItemId, decimal plannedAmount, CancellationToken cancellationToken);
    Task<RepositoryResult<decimal>> UpdateBudgetItemStartingBalanceAsync(string budgetId, string budgetItemId, decimal startingBalance, CancellationToken cancellationToken);
    /// <summary>
    /// Unlike the neighbouring amount updates, returns the whole BudgetItemContract.
    /// </summary>
    Task<RepositoryResult<BudgetItemContract>> UpdateBudgetItemOriginalBalanceAsync(string budgetId, string budgetItemId, decimal originalBalance, CancellationToken cancellationToken);
    Task<RepositoryResult<decimal>> UpdateBudgetItemTargetAmountAsync(string budgetId, string budgetItemId, decimal targetAmount, CancellationToken cancellationToken);
    Task<RepositoryResult<FillSchedule>> UpdateBudgetItemFillScheduleAsync(string budgetId, string budgetItemId, DateTime budgetMonth, decimal fillAmount, FillSchedule fillSchedule, CancellationToken cancellationToken);
    /// <summary>
    /// Takes no budget or item id, so the SnowballDebtBudgetItem passed in must itself identify the
    /// debt.
    /// </summary>
    Task<RepositoryResult<SnowballDebtBudgetItem>> UpdateBudgetItemSnowball(SnowballDebtBudgetItem snowballDebt, CancellationToken cancellationToken);
    Task<RepositoryResult<DueDateContract>> UpdateBudgetItemDueDateAsync(string budgetId, string itemId, DueDateContract dueDateContract, CancellationToken cancellationToken);
    Task<RepositoryResult> DeleteBudgetItemDueDateAsync(string budgetId, string itemId, CancellationToken cancellationToken);
    Task<RepositoryResult<string>> UpdateBudgetItemNoteAsync(string budgetId, string budgetItemId, string note, CancellationToken cancellationToken);
    /// <summary>
    /// Both reset methods return the budget's groups afterwards, so callers can redisplay from the
    /// result.
    /// </summary>
    Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> ResetBudgetAsync(string budgetId, CancellationToken cancellationToken);
    Task<RepositoryResult<IEnumerable<IBudgetGroupItemModel>>> ResetBudgetPlannedAmountsAsync(string budgetId, CancellationToken cancellationToken);
    /// <summary>
    /// Clones from an existing budget id into a target month and returns the new budget's id with
    /// its items.
    /// </summary>
    Task<RepositoryResult<(string budgetId, IEnumerable<IBudgetGroupItemModel> budgetItems)>> CloneBudgetAsync(string budgetIdToCloneFrom, DateTime budgetMonthToCloneTo, CancellationToken cancellationToken);
    /// <summary>
    /// Takes item ids as long values, unlike the string ids used by the other methods.
    /// </summary>
    Task<RepositoryResult> ReorderItemsAsync(string budgetId, IList<long> budgetItemIds, CancellationToken cancellationToken);
    Task<RepositoryResult> ConvertBudgetItemToFundAsync(string budgetId, string id, decimal startingBalance, decimal targetAmount, CancellationToken cancellationToken);
    Task<RepositoryResult> DeleteFillSchedulesAsync(string budgetId, CancellationToken cancellationToken);
    /// <summary>
    /// Returns snowball debts in a dictionary keyed by string.
    /// </summary>
    Task<RepositoryResult<IDictionary<string, SnowballDebtBudgetItem>>> GetSnowballAsync(CancellationToken cancellationToken);
}
