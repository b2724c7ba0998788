/*
 * Debt item exposing an external ID, whose snowball state can be set.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IStatefullSnowballDebtBudgetItem
{
    string DebtExternalId { get; }

    void SetSnowballState(SnowballDebtBudgetItem snowballDebt);
}
