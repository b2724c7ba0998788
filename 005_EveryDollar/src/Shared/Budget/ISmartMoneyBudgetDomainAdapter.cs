/*
 * Reports whether any budget has been created, and raises an event when one is.
 */
namespace EveryDollar.Shared.Budget;

public interface ISmartMoneyBudgetDomainAdapter
{
    event EventHandler? BudgetCreated;

    bool HasCreatedAnyBudget { get; }
}
