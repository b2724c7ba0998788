/*
 * Event data holding the recurring setting from before a due date change.
 */
namespace EveryDollar.Domains.Budget.Events;

public class DueDateChangeEventArgs : EventArgs
{
    public bool PreviousIsRecurring { get; init; }
}
