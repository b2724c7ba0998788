namespace EveryDollar.Domains.PaycheckPlanning.Models;

/// <summary>
/// A class for representing the financial plans for a future period of time.
/// </summary>
public class FillSchedule
{
    /// <summary>
    /// A unique identifier for the fill schedule.
    /// </summary>
    public string Uuid { get; set; }

    /// <summary>
    /// A unique identifier for the budget for which the fill schedule was created.
    /// </summary>
    public string BudgetId { get; set; }

    /// <summary>
    /// A unique identifier for the budget item for which the fill schedule was created.
    /// </summary>
    public string BudgetItemId { get; set; }

    /// <summary>
    /// A unique identifier for the user whom owns the fill schedule.
    /// </summary>
    public string UserId { get; set; }

    /// <summary>
    /// This field represents valid `Intervals` which is the rate at which an event repeats. 
    /// </summary>
    public FillScheduleInterval Interval { get; set; }

    /// <summary>
    /// A list of FillRates.
    /// </summary>
    public List<FillRate> Rates { get; set; } = new List<FillRate>();
}
