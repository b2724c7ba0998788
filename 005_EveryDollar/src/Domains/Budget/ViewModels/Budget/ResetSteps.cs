/*
 * Stages of a budget reset, plus an Error state.
 */
namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public enum ResetSteps
{
    Start,
    PlannedAmounts,
    Flow,
    Finish,
    Error,
}
