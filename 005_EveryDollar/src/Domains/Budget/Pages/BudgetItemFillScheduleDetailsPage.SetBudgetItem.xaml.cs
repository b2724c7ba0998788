/*
 * Finds a budget item in the selected budget by id, binds the page to a fill-schedule view model
 * for it, then loads its suggested schedule.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Pages;

public partial class BudgetItemFillScheduleDetailsPage : ContentPage
{
  public async Task SetBudgetItemAsync(string budgetItemId)
  {
    IBudgetsModel budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
    // First throws InvalidOperationException when no item has this id.
    IBudgetItemModel budgetItem = budgetsModel.SelectedBudget.BudgetItems.OfType<IBudgetItemModel>().First(bi => bi.Id == budgetItemId);
    // Income items get the income-specific view model; all other items get the general one.
    if (budgetItem is IIncomeBudgetItemModel)
      viewModel = new IncomeBudgetItemEditFillScheduleViewModel(budgetItem, budgetsModel.SelectedBudget);
    else
      viewModel = new BudgetItemEditFillScheduleViewModel(budgetItem, budgetsModel.SelectedBudget);

    BindingContext = viewModel;
    // Re-queries the save command's can-execute state after the view model changes.
    SaveAndGoBackCommand.NotifyCanExecuteChanged();
    await viewModel.LoadSuggestedScheduleForBudgetItemAsync();
  }
}
