/*
 * Footer row for a goal group that implements the group-item interface directly, copying the
 * group's ID (as a string), label and positions; only SortOrder stays writable.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public class GoalBudgetGroupFooterModel : IBudgetGroupItemModel
{
    public GoalBudgetGroupFooterModel(BudgetGroupContract contract, int position, int groupPosition)
    {
        Id = contract.Id.ToString();
        GroupName = contract.Label;
        SortOrder = position;
        GroupOrder = groupPosition;
    }

    public string Id { get; }
    public string GroupName { get; }
    public int SortOrder { get; set; }
    public int GroupOrder { get; }
}
