/*
 * Shell navigation sets BudgetItemId, which loads the matching sinking-fund item from the selected
 * budget into a new view model, binds it and hides the tab bar. The save command needs that view
 * model, and both steps run inside the app error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), "BudgetItemId")]
public partial class BudgetItemFundDetailsPage
{
    private BudgetItemFundDetailsPageViewModel viewModel = null!;

    public BudgetItemFundDetailsPage()
    {
        InitializeComponent();
    }

    public string BudgetItemId
    {
        set
        {
            LoadBudgetItem(value);
        }
    }

    private void LoadBudgetItem(string budgetItemId)
    {
        // Only the first id loads; later values are ignored.
        if (this.viewModel != null)
        {
            return;
        }
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            var budgetModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            // First throws if no sinking-fund item has this id, so viewModel stays null and saving
            // does nothing.
            BindingContext = viewModel = new BudgetItemFundDetailsPageViewModel(
                budgetModel.SelectedBudget.BudgetItems.OfType<ISinkingFundBudgetItemModel>().First(bi => bi.Id == budgetItemId));
            Shell.SetTabBarIsVisible(this, false);
        });
    }

    [RelayCommand]
    private async Task SaveBudgetItemAsync()
    {
        if (this.viewModel == null)
        {
            return;
        }
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await this.viewModel.SaveBudgetItemAsync();
            // Navigating back runs only after the save completes without throwing.
            await Shell.Current.GoToAsync("..");
        });
    }
}
