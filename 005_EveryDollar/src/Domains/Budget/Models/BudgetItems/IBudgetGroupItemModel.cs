/*
 * Shared shape of budget list entries: ID, group name, settable sort order and group order.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IBudgetGroupItemModel
{
    string Id { get; }

    string GroupName { get; }

    int SortOrder { get; set; }

    int GroupOrder { get; }
}
