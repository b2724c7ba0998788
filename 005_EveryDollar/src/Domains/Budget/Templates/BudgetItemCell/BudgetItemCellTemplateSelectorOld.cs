/*
 * Chooses a cell or footer template for a budget list item through the standard MAUI
 * DataTemplateSelector hook, using the runtime type of the item's view model. It covers the same
 * view model types, in the same order, as BudgetItemCellTemplateSelector. Here, though, each
 * template is built from a view type alone, with no swipe wrapper, and each selector instance
 * keeps its own set.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using Microsoft.Maui.Controls;
using EveryDollar.Domains.Budget.Exceptions;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell
{
    public class BudgetItemCellTemplateSelectorOld : DataTemplateSelector
    {
        /// <summary>
        /// Instance fields, so each selector builds its templates once and reuses them for every
        /// item. A template built from a type creates that view with its parameterless constructor
        /// each time it is instantiated.
        /// </summary>
        private readonly DataTemplate incomeBudgetItemCellTemplate = new(typeof(IncomeBudgetItemCellTemplate));
        private readonly DataTemplate expenseBudgetItemCellTemplate = new(typeof(ExpenseBudgetItemCellTemplate));
        private readonly DataTemplate sinkingFundBudgetItemCellTemplate = new(typeof(SinkingFundBudgetItemCellTemplate));
        private readonly DataTemplate legacyDebtBudgetItemCellTemplate = new(typeof(LegacyDebtBudgetItemCellTemplate));
        private readonly DataTemplate debtBudgetItemCellTemplate = new(typeof(DebtBudgetItemCellTemplate));
        private readonly DataTemplate deletedSnowballDebtBudgetItemCellTemplate = new(typeof(DeletedSnowballDebtBudgetItemCellTemplate));
        private readonly DataTemplate goalBudgetItemCellTemplate = new(typeof(GoalBudgetItemCellTemplate));
        private readonly DataTemplate debtBudgetGroupFooterTemplate = new(typeof(DebtBudgetGroupFooterTemplate));
        private readonly DataTemplate budgetGroupFooterTemplate = new(typeof(BudgetGroupFooterTemplate));
        private readonly DataTemplate favoritesGroupFooterTemplate = new(typeof(FavoritesGroupFooterTemplate));
        private readonly DataTemplate goalsGroupFooterTemplate = new(typeof(GoalGroupFooterTemplate));
        private readonly DataTemplate adViewTemplate = new(typeof(AdBudgetItemCellTemplate));
        private readonly DataTemplate guidanceViewTemplate = new(typeof(GuidanceBudgetItemCellTemplate));

        /// <summary>
        /// The container is only passed along when a favorite is unwrapped. The choice depends on
        /// the item alone, and an unmatched item throws BudgetItemTypeNotFoundException with the
        /// view model's type name.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The first match wins in top-to-bottom order. A FavoriteBudgetItemCellViewModel is
            // resolved by calling this method again with its CellViewModel, so it gets its inner
            // view model's template.
            return item switch
            {
                IncomeBudgetItemCellViewModel => incomeBudgetItemCellTemplate,
                ExpenseBudgetItemCellViewModel => expenseBudgetItemCellTemplate,
                SinkingFundBudgetItemCellViewModel => sinkingFundBudgetItemCellTemplate,
                LegacyDebtBudgetItemCellViewModel => legacyDebtBudgetItemCellTemplate,
                SnowballDebtBudgetItemCellViewModel => debtBudgetItemCellTemplate,
                DeletedSnowballDebtBudgetItemCellViewModel => deletedSnowballDebtBudgetItemCellTemplate,
                GoalBudgetItemCellViewModel => goalBudgetItemCellTemplate,
                DebtBudgetItemFooterViewModel => debtBudgetGroupFooterTemplate,
                BudgetItemFooterViewModelBase => budgetGroupFooterTemplate,
                FavoriteBudgetItemFooterViewModel => favoritesGroupFooterTemplate,
                GoalBudgetItemFooterViewModel => goalsGroupFooterTemplate,
                AdBudgetItemCellViewModel => adViewTemplate,
                GuidanceBudgetItemCellViewModel => guidanceViewTemplate,
                FavoriteBudgetItemCellViewModel favoriteBudgetItemCellViewModel => OnSelectTemplate(
                    favoriteBudgetItemCellViewModel.CellViewModel,
                    container),

                _ => throw new BudgetItemTypeNotFoundException(
                    $"The Template for the budget item view model type '{item.GetType().Name}' not found!")
            };
        }
    }
}
