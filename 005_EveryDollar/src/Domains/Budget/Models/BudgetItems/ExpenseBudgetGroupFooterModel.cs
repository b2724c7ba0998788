/*
 * Footer row for an expense budget group; it fixes the item type to Expense and leaves everything
 * else to the base footer.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public class ExpenseBudgetGroupFooterModel : BudgetGroupFooterModelBase
{
    public ExpenseBudgetGroupFooterModel(BudgetGroupContract contract, int position, int groupPosition)
        : base(contract, position, groupPosition)
    {
    }

    public override BudgetItemType Type => BudgetItemType.Expense;
}
