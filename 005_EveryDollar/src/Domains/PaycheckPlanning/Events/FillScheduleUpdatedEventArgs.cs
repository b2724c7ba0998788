/*
 * Signals a fill schedule change, optionally naming a budget item.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Events;

public class FillScheduleUpdatedEventArgs : EventArgs
{
    public string? BudgetItemId { get; init; }

    public FillScheduleUpdatedEventArgs()
    {
    }
}
