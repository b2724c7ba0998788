/*
 * Which budget amount view is shown: planned, spent or remaining.
 */
namespace EveryDollar.Domains.Budget.Models;

public enum BudgetViewState
{
    Planned,
    Spent,
    Remaining
}
