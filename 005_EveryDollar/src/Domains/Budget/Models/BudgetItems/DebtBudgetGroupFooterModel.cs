/*
 * Footer row for a debt budget group, carrying the group's id and label and its list position;
 * only SortOrder can change after construction.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public class DebtBudgetGroupFooterModel : IBudgetGroupItemModel
{
    public DebtBudgetGroupFooterModel(BudgetGroupContract contract, int position, int groupPosition)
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
