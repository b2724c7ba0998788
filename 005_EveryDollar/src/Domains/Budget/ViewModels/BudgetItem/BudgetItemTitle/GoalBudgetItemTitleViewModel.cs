/*
 * Goal items keep the sinking fund "saved of" or "spent of" amounts and the Available header, with
 * renaming turned off.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public class GoalBudgetItemTitleViewModel(
    IBudgetItemModel budgetItem,
    INavigationService navigationService,
    ILocalDataService localDataService)
    : SinkingFundBudgetItemTitleViewModel(budgetItem, navigationService, localDataService)
{
    public override bool IsRenameEnabled => false;
}
