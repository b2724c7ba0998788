/*
 * Footer row for an income budget group; it fixes the item type to Income and leaves everything
 * else to the base footer.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public class IncomeBudgetGroupFooterModel : BudgetGroupFooterModelBase
{
    public IncomeBudgetGroupFooterModel(BudgetGroupContract contract, int position, int groupPosition)
        : base(contract, position, groupPosition)
    {
    }

    public override BudgetItemType Type => BudgetItemType.Income;
}
