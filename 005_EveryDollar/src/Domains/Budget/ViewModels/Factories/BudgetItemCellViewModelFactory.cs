/*
 * Turns budget group item models into the matching cell view models for the budget list, and
 * optionally into a second favourite cell. Create picks the concrete cell by the model's runtime
 * type and hands each cell only the services it uses. The shared view state goes to most cells,
 * the selected budget and feature flags to snowball debt cells, navigation to income and expense
 * footers, and the refresh view model to the debt footer. The refresh view model is not taken in
 * the constructor. SetBudgetItemsRefreshViewModel must be called before Create is given a debt
 * footer model, or that footer receives the unset field. TryCreateFavorite is called with a model
 * and the cell already made for it.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Budget.ViewModels.Factories
{
    internal class BudgetItemCellViewModelFactory : IBudgetItemCellViewModelFactory
    {
        private readonly IBudgetViewStateViewModel budgetViewStateViewModel;
        private readonly IBudgetsModel budgetsModel;
        private readonly IAppFeatures appFeatures;
        private readonly INavigationService navigationService;
        /// <summary>
        /// Assigned only through SetBudgetItemsRefreshViewModel, and read when a debt footer is
        /// created.
        /// </summary>
        private IBudgetItemsRefreshViewModel budgetItemsRefreshViewModel = null!;

        public BudgetItemCellViewModelFactory(
            IBudgetViewStateViewModel budgetViewStateViewModel,
            IBudgetsModel budgetsModel,
            IAppFeatures appFeatures,
            INavigationService navigationService
        )
        {
            this.budgetViewStateViewModel = budgetViewStateViewModel;
            this.budgetsModel = budgetsModel;
            this.appFeatures = appFeatures;
            this.navigationService = navigationService;
        }

        public void SetBudgetItemsRefreshViewModel(IBudgetItemsRefreshViewModel viewModel)
        {
            this.budgetItemsRefreshViewModel = viewModel;
        }

        /// <summary>
        /// The switch arms are tested from top to bottom, so a model that matches more than one
        /// type pattern gets the cell of the first arm it matches.
        /// </summary>
        public IBudgetItemCellViewModel Create(IBudgetGroupItemModel budgetItemModel) =>
            budgetItemModel switch
            {
                SnowballDebtBudgetItemModel snowballDebtItemModel =>
                    new SnowballDebtBudgetItemCellViewModel(
                        snowballDebtItemModel,
                        this.budgetsModel.SelectedBudget,
                        this.budgetViewStateViewModel,
                        this.appFeatures
                    ),
                LegacyDebtBudgetItemModel legacyDebtItemModel =>
                    new LegacyDebtBudgetItemCellViewModel(
                        legacyDebtItemModel,
                        this.budgetViewStateViewModel
                    ),
                DeletedSnowballDebtBudgetItemModel deletedSnowballDebtBudgetItemModel =>
                    new DeletedSnowballDebtBudgetItemCellViewModel(
                        deletedSnowballDebtBudgetItemModel,
                        this.budgetViewStateViewModel
                    ),
                ExpenseBudgetItemModel expenseBudgetItemModel =>
                    new ExpenseBudgetItemCellViewModel(
                        expenseBudgetItemModel,
                        this.budgetViewStateViewModel
                    ),
                IncomeBudgetItemModel incomeBudgetItemModel =>
                    new IncomeBudgetItemCellViewModel(
                        incomeBudgetItemModel,
                        this.budgetViewStateViewModel
                    ),
                GoalBudgetItemModel goalBudgetItemModel =>
                    new GoalBudgetItemCellViewModel(
                        goalBudgetItemModel,
                        this.budgetViewStateViewModel
                    ),
                EmergencyFundBudgetItemModel emergencyFundBudgetItemModel =>
                    new EmergencyFundBudgetItemCellViewModel(
                        emergencyFundBudgetItemModel,
                        this.budgetViewStateViewModel
                    ),
                SinkingFundBudgetItemModel sinkingFundBudgetItemModel =>
                    new SinkingFundBudgetItemCellViewModel(
                        sinkingFundBudgetItemModel,
                        this.budgetViewStateViewModel
                    ),
                IncomeBudgetGroupFooterModel incomeBudgetGroupFooterModel =>
                    new IncomeBudgetItemFooterViewModel(
                        incomeBudgetGroupFooterModel,
                        this.navigationService
                    ),
                ExpenseBudgetGroupFooterModel expenseBudgetGroupFooterModel =>
                    new ExpenseBudgetItemFooterViewModel(
                        expenseBudgetGroupFooterModel,
                        this.navigationService
                    ),
                DebtBudgetGroupFooterModel debtBudgetGroupFooterModel =>
                    new DebtBudgetItemFooterViewModel(
                        debtBudgetGroupFooterModel,
                        this.budgetItemsRefreshViewModel
                    ),
                GoalBudgetGroupFooterModel goalBudgetGroupFooterModel =>
                    new GoalBudgetItemFooterViewModel(goalBudgetGroupFooterModel),
                _ => throw new BudgetItemTypeNotFoundException(
                    $"The cell view model for the budget item type '{budgetItemModel.GetType().Name}' not found!"
                ),
            };

        /// <summary>
        /// Gives a favourite cell only for favourite budget items whose cell supports due dates;
        /// footers and other cells return false with a null result.
        /// </summary>
        public bool TryCreateFavorite(
            IBudgetGroupItemModel budgetItemModel,
            IBudgetItemCellViewModel budgetItemViewModel,
            out IBudgetItemCellViewModel? favoriteViewModelCell
        )
        {
            favoriteViewModelCell = null;
            // A snowball debt model whose IsActive is false is excluded even when it is marked as
            // a favourite.
            if (
                budgetItemModel is IBudgetItemModel { IsFavorite: true } and not ISnowballDebtBudgetItemModel
                    { IsActive: false }
                && budgetItemViewModel is IDueDateBudgetItemCellViewModel dueDateBudgetItemCellViewModel
            )
            {
                favoriteViewModelCell = CreateFavoriteVeiwModel(dueDateBudgetItemCellViewModel);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Snowball debt cells get their own favourite wrapper, and every other due-date cell gets
        /// the general one.
        /// </summary>
        public IBudgetItemCellViewModel CreateFavoriteVeiwModel(IDueDateBudgetItemCellViewModel budgetItemViewModel)
            => budgetItemViewModel is ISnowballDebtBudgetItemCellViewModel snowballDebtBudgetItemViewModel
                ? new SnowballDebtFavoritesBudgetItemCellViewModel(snowballDebtBudgetItemViewModel)
                : new FavoriteBudgetItemCellViewModel(budgetItemViewModel);
    }
}
