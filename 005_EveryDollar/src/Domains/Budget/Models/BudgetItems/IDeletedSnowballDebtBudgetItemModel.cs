/*
 * A budget item model for a deleted snowball debt, extending IDebtBudgetItemModel.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IDeletedSnowballDebtBudgetItemModel : IDebtBudgetItemModel
{
}
