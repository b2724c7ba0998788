/*
 * Contract for a single month's budget: its ID, month, load state, totals, an observable list of
 * group entries, a favorites list and the smallest snowball debt. It can be loaded, refreshed or
 * created, then changed by deleting or reordering items, converting an expense to a fund, creating
 * snowball debts, and resetting the whole budget, its planned amounts or its fill schedules.
 * PreviousBudgetProvider is a settable function that returns another budget model, and
 * HasValidFillSchedule and HasNoPlannedAmounts report its schedule and planning state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Models;

public interface IBudgetModel : INotifyPropertyChanged, IDisposable
{
    IList<IBudgetItemModel> FavoriteBudgetItems { get; }

    string Id { get; }

    DateTime Month { get; }

    bool IsLoaded { get; }

    decimal TotalLeftToBudget { get; }

    decimal TotalPlannedIncome { get; }

    decimal TotalSpent { get; }

    decimal TotalRemainingToSpend { get; }

    ObservableCollection<IBudgetGroupItemModel> BudgetItems { get; }

    Func<IBudgetModel> PreviousBudgetProvider { get; set; }

    bool HasValidFillSchedule { get; }

    bool HasNoPlannedAmounts { get; }

    ISnowballDebtBudgetItemModel SmallestDebt { get; }

    /// <summary>
    /// Takes a budget item label and returns the suggested schedule as a string.
    /// </summary>
    Task<string> BuildSuggestedScheduleForBudgetItemAsync(string budgetItemLabel, CancellationToken cancellationToken);

    Task LoadAsync(CancellationToken cancellationToken);

    Task RefreshAsync(CancellationToken cancellationToken);

    Task CreateAsync(CancellationToken cancellationToken);

    Task ConvertExpenseToFund(
        IExpenseBudgetItemModel budgetItem,
        decimal startingBalance,
        decimal targetAmount,
        CancellationToken cancellationToken);

    /// <summary>
    /// Looks the item up by its string ID and returns a bool result rather than the removed item.
    /// </summary>
    Task<bool> DeleteBudgetItemByIdAsync(string id, CancellationToken cancellationToken);

    Task ReorderBudgetItemAsync(string budgetItemId, int budgetItemIndexDelta, CancellationToken cancellationToken);

    Task ResetAsync(CancellationToken cancellationToken);

    Task ResetBudgetPlannedAmountsAsync(CancellationToken cancellationToken);

    Task ResetFillSchedulesAsync(CancellationToken cancellationToken);

    Task CreateSnowballDebtAsync(SnowballDebtBudgetItem toBeCreated, CancellationToken cancellationToken);
}
