/*
 * Tracking states for a budget item: none, under, exactly or over tracked.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public enum BudgetItemStatus
{
    NoneTracked,
    UnderTracked,
    ExactlyTracked,
    OverTracked,
}
