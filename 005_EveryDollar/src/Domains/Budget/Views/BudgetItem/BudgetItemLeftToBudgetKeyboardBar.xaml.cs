/*
 * Replaces a bound budget item with a view model that tracks what is left to budget in the
 * selected budget. The host feeds the current planned amount through a write-only property, and
 * the view model is disposed when the bar is detached.
 */
using System.Reactive.Disposables;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemLeftToBudgetKeyboardBar
{
    private TotalLeftToBudgetViewModel viewModel;

    public BudgetItemLeftToBudgetKeyboardBar()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IBudgetItemModel viewModel)
        {
            var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            BindingContext = this.viewModel =
                new TotalLeftToBudgetViewModel(budgetsModel.SelectedBudget, viewModel, viewModel.PlannedAmount);
        }
    }

    public decimal CurrentAmountPlanned
    {
        // Setting this before a budget item has been bound dereferences a null view model.
        set => viewModel.CurrentAmountPlanned = value;
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null parent means the bar was detached; the null check covers a bar that was never
        // bound.
        if (Parent is null) viewModel?.Dispose();
    }
}
