using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Goal group footer; it holds only identity and ordering values.
/// </summary>
public class GoalBudgetGroupFooterModel : IBudgetGroupItemModel
{
    public string Id { get; }
    public string GroupName { get; }
    public int SortOrder { get; set; }
    public int GroupOrder { get; }
}
