/*
 * Supplies the header wording that the schedule editor uses for income items, with all behaviour
 * inherited from the base fill-schedule view model.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class IncomeBudgetItemEditFillScheduleViewModel : BudgetItemEditFillScheduleViewModel
{
    public IncomeBudgetItemEditFillScheduleViewModel(IBudgetItemModel budgetItem, IBudgetModel budget)
        : base(budgetItem, budget)
    {
    }

    public override string HeaderTextPartOne => "When will you receive ";
    public override string HeaderTextPartTwo => "?";
}
