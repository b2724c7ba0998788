using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// A FillSchedule is a snapshot of the schedule a budget item is using to determine how to fill the item with money.
/// </summary>
public record FillSchedule
{
    /// <summary>
    /// Snapshot data only; none of these values is checked here.
    /// </summary>
    public string Id { get; init; }

    public FillScheduleInterval Interval { get; init; }

    /// <summary>
    /// Defaults to an empty list, so a schedule with no rates never has a null list.
    /// </summary>
    public IReadOnlyList<FillRate> FillRates { get; init; } = new List<FillRate>();

}
