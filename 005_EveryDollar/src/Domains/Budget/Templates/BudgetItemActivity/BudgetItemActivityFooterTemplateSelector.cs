/*
 * Picks the footer layout for a budget item's activity view from the kind of budget item its bound
 * view model holds. It ignores the item argument and reads the container's binding context
 * instead.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity;

public class BudgetItemActivityFooterTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Each template is built once per selector and reused for every selection.
    /// </summary>
    private readonly DataTemplate debtTemplate = new(typeof(DebtItemActivityFooterTemplate));
    private readonly DataTemplate emptyTemplate = new(typeof(EmptyItemActivityFooterTemplate));
    private readonly DataTemplate expenseTemplate = new(typeof(ExpenseItemActivityFooterTemplate));
    private readonly DataTemplate goalTemplate = new(typeof(GoalItemActivityFooterTemplate));
    private readonly DataTemplate sinkingFundTemplate = new(typeof(SinkingFundItemActivityFooterTemplate));

    protected override DataTemplate? OnSelectTemplate(object item, BindableObject? container)
    {
        if (container != null && container.BindingContext is BudgetItemActivityViewModel viewModel)
        {
            // Cases are checked top to bottom, so a model implementing several of these interfaces
            // gets the first match, e.g. debt before expense.
            return viewModel.BudgetItem switch
                   {
                       IDebtBudgetItemModel => debtTemplate,
                       IExpenseBudgetItemModel => expenseTemplate,
                       IGoalBudgetItemModel => goalTemplate,
                       ISinkingFundBudgetItemModel => sinkingFundTemplate,
                       _ => emptyTemplate
                   };
        }

        // Also covers a null container or a binding context of another type.
        return emptyTemplate;
    }
}
