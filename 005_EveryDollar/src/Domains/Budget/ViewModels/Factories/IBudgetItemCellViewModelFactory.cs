/*
 * Builds budget item cell view models from group item models, including favourite copies of
 * due-date cells, and receives the refresh view model they work with.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

namespace EveryDollar.Domains.Budget.ViewModels.Factories;

public interface IBudgetItemCellViewModelFactory
{
    IBudgetItemCellViewModel Create(IBudgetGroupItemModel budgetItemModel);
    /// <summary>
    /// Follows the Try pattern: returns whether a favourite cell was made and hands it back through
    /// the out parameter.
    /// </summary>
    bool TryCreateFavorite(IBudgetGroupItemModel budgetItemModel, IBudgetItemCellViewModel budgetItemViewModel, out IBudgetItemCellViewModel favoriteViewModelCell);
    void SetBudgetItemsRefreshViewModel(IBudgetItemsRefreshViewModel viewModel);
    IBudgetItemCellViewModel CreateFavoriteVeiwModel(IDueDateBudgetItemCellViewModel budgetItemViewModel);
}
