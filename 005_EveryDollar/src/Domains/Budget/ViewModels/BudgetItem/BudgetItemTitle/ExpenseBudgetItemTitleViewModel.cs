/*
 * Expense items show tracked spending as "spent of" the plan and label the model's RemainingAmount
 * as Remaining.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public class ExpenseBudgetItemTitleViewModel(
    IBudgetItemModel budgetItem,
    INavigationService navigationService,
    ILocalDataService localDataService)
    : BudgetItemTitleViewModelBase(budgetItem, navigationService, localDataService)
{
    /// <summary>
    /// Negating TrackedAmount flips its sign: -40 displays as 40, and 40 displays as -40.
    /// </summary>
    public override decimal DisplayTrackedAmount => -this.BudgetItem.TrackedAmount;

    public override string ProgressDescription => " spent of ";

    public override string DisplayHeaderLabel => "Remaining";
}
