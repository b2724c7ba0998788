/*
 * Describes the budget item list: an observable collection of cell view models with refresh,
 * delete and reorder operations, plus flags and a count for showing inactive snowball debts.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public interface IBudgetItemsRefreshViewModel : INotifyPropertyChanged
{
    bool IsRefreshing { get; set; }
    bool ShowInactiveSnowballDebts { get; set; }
    bool HasInactiveSnowballDebts { get; }
    int InactiveSnowballDebtCount { get; }
    ObservableCollection<IBudgetItemCellViewModel> BudgetItemViewModels { get; }
    Task DeleteAsync(IEditableBudgetItemViewModel budgetItemViewModel, CancellationToken cancellationToken);
    Task RefreshAsync();
    /// <summary>
    /// Moves a cell by a signed sort-index offset, not to an absolute position.
    /// </summary>
    Task ReorderBudgetItemAsync(IBudgetItemCellViewModel cell, int sortIndexDelta, CancellationToken cancellationToken);
}
