/*
 * Observable contract for the set of monthly budgets: the list, current and selected budget, a
 * settable selected month, migration and creation flags, a count of consecutive budgets, and
 * events raised for allocation and snowball debt planned-amount updates.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;

namespace EveryDollar.Domains.Budget.Models;

public interface IBudgetsModel : INotifyPropertyChanged
{
    event EventHandler AllocationsUpdated;

    event EventHandler SnowballDebtPlannedAmountUpdated;

    IReadOnlyObservableCollection<IBudgetModel> Budgets { get; }

    IBudgetModel CurrentBudget { get; }

    IBudgetModel SelectedBudget { get; }

    DateTime SelectedBudgetMonth { get; set; }

    bool ShouldShowDebtSyncMigrationMessage { get; }

    bool HasCreatedAnyBudget { get; }

    bool IsBudgetMigrated { get; }

    uint CountOfConsecutiveBudgets { get; }

    void ClearAreDebtsMigrated();

    Task CreateBudgetAsync(CancellationToken cancellationToken);

    Task GetBudgetsAsync(CancellationToken cancellationToken);
}
