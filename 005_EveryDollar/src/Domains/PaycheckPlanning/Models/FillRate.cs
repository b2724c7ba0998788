namespace EveryDollar.Domains.PaycheckPlanning.Models;

/// <summary>
/// A class used for representing rate of saving towards a fill schedule. What subset of dates the user is targeting to meet all the financial need. 
/// </summary>
public class FillRate
{
    /// <summary>
    /// A unique identifier for the fill rate.
    /// </summary>
    public string Uuid { get; set; }

    /// <summary>
    /// A unique identifier used to relate a fill schedule.
    /// </summary>
    public string FillScheduleUuid { get; set; }

    /// <summary>
    /// The user id whom owns the fill rate..
    /// </summary>
    public string UserId { get; set; }

    /// <summary>
    /// A value representing how often/when to do something.
    /// </summary>
    public int Value { get; set; }

    /// <summary>
    /// A value representing the monetary amount.
    /// </summary>
    public decimal? Amount { get; set; }
}
