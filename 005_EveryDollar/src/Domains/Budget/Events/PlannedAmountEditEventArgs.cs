/*
 * Event data carrying the planned amount from an edit as a decimal.
 */
namespace EveryDollar.Domains.Budget.Events;

public class PlannedAmountEditEventArgs : EventArgs
{
    public PlannedAmountEditEventArgs(decimal plannedAmount) => PlannedAmount = plannedAmount;

    public decimal PlannedAmount { get; }
}
