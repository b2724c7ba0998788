/*
 * An expander that, when bound to a snowball debt item, replaces that binding context with a view
 * model pairing the item with the currently selected budget.
 */
using CommunityToolkit.Maui.Views;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class DebtStatusExpander : Expander
{
    public DebtStatusExpander()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // Any other context stays as it is, including the one assigned below, which runs this
        // override again.
        if (BindingContext is not ISnowballDebtBudgetItemModel budgetItem)
            return;
        // GetRequiredService throws if no budgets model is registered.
        var budgetModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
        BindingContext = new DebtStatusExpanderViewModel(budgetModel.SelectedBudget, budgetItem);
    }
}
