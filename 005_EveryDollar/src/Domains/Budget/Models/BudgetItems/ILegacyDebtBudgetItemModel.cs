/*
 * Debt item that also exposes a non-nullable starting balance.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface ILegacyDebtBudgetItemModel : IDebtBudgetItemModel
{
    decimal StartingBalance { get; }
}
