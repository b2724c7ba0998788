/*
 * Shell navigation sets the BudgetItemId query property, and its setter finds the selected
 * budget's legacy debt item with that id, binds a view model for it to the page and hides the tab
 * bar.
 */
using System.Linq;

using EveryDollar.Domains.Budget.Models;
using EveryDollar.Shared.ErrorHandling;

using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
public partial class BudgetItemLegacyDebtDetailsPage
{
    private ViewModels.BudgetItem.BudgetItemLegacyDebtViewModel? viewModel;
    public BudgetItemLegacyDebtDetailsPage()
    {
        InitializeComponent();
    }

    public string BudgetItemId
    {
        set => LoadBudgetItem(value);
    }

    private void LoadBudgetItem(string budgetItemId)
    {
        // Only the first id is used, so later assignments keep the existing binding.
        if (this.viewModel is { })
        {
            return;
        }

        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            var selectedBudget = budgetsModel.SelectedBudget!;
            // First throws if no legacy debt item has that id, leaving viewModel null.
            this.BindingContext = this.viewModel =
                                  new ViewModels.BudgetItem.BudgetItemLegacyDebtViewModel(
                                      budgetsModel.SelectedBudget,
                                      selectedBudget.BudgetItems
                                                  .OfType<Models.BudgetItems.ILegacyDebtBudgetItemModel>()
                                                  .First(bi => bi.Id == budgetItemId));

            // Runs only after binding succeeded.
            Shell.SetTabBarIsVisible(this, false);
        });
    }
}
