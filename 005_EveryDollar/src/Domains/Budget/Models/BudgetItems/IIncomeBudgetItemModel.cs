/*
 * A marker interface that adds no members to IBudgetItemModel, for income budget items.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IIncomeBudgetItemModel : IBudgetItemModel
{
}
