/*
 * Shows one expense budget item and offers to convert it into a fund. Shell navigation supplies
 * BudgetItemId, which builds the view model once from the selected budget; the convert command
 * then calls the view model and navigates back.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty("BudgetItemId", "BudgetItemId")]
public partial class BudgetItemFundPrimerPage : ContentPage
{
    private BudgetItemFundPrimerPageViewModel viewModel;

    public string BudgetItemId { set => LoadBudgetItem(value); }

    public IAsyncRelayCommand ConvertToFundCommand { get; }

    public BudgetItemFundPrimerPage()
    {
        ConvertToFundCommand = new AsyncRelayCommand(OnConvertToFund);

        InitializeComponent();
    }

    private void LoadBudgetItem(string budgetItemId)
    {
        // Loading runs only once: a repeated or null id leaves the existing view model in place.
        if (viewModel is not null || budgetItemId is null)
        {
            return;
        }

        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            // First throws when no expense item has this id, which happens before BindingContext
            // or viewModel is assigned.
            BindingContext = viewModel = new(
                budgetsModel.SelectedBudget,
                budgetsModel.SelectedBudget.BudgetItems
                    .OfType<IExpenseBudgetItemModel>()
                    .First(bi => bi.Id == budgetItemId)
            );
            Shell.SetTabBarIsVisible(this, false);
        });
    }

    private async Task OnConvertToFund()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.ConvertExpenseBudgetItemToFundAsync();

            // Going to ".." returns to the previous page, and only after the conversion completes
            // without throwing.
            await Shell.Current.GoToAsync("..");
        });
    }
}
