/*
 * Shows one goal budget item: Shell navigation sets BudgetItemId, which looks up that goal item in
 * the selected budget, binds a new view model to it and hides the tab bar. The page creates at
 * most one view model and disposes it once the page loses its parent.
 */
using System.Linq;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemGoalDetailsPage : ContentPage
{
    private BudgetItemGoalDetailsPageViewModel? viewModel;

    public BudgetItemGoalDetailsPage()
    {
        InitializeComponent();
    }

    public string BudgetItemId
    {
        // Write-only, so each query assignment goes straight to loading.
        set => LoadBudgetItem(value);
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        
        if (Parent == null)
        {
            // The view model may still be null if no id arrived or loading threw.
            viewModel?.Dispose();
        }
    }

    private void LoadBudgetItem(string budgetItemId)
    {
        if (viewModel != null)
        {
            // Repeated id assignments keep the first view model.
            return;
        }
        
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            var budget = Startup.ServiceProvider.GetRequiredService<EveryDollar.Domains.Budget.Models.IBudgetsModel>();
            // First throws if no goal item matches the id, inside the error-handling delegate.
            var budgetItem = budget.SelectedBudget.BudgetItems.OfType<EveryDollar.Domains.Budget.Models.BudgetItems.IGoalBudgetItemModel>().First(bi => bi.Id == budgetItemId);
            BindingContext = viewModel = new BudgetItemGoalDetailsPageViewModel(budgetItem, null);
            Shell.SetTabBarIsVisible(this, false);
        });
    }
}
