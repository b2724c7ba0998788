using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// This is the due date contract.
/// </summary>
public record DueDateContract
{

    /// <summary>
    /// Gets or sets the date.
    /// </summary>
    [JsonProperty("value")]
    public DateTime Date { get; init; } = DateTime.MinValue;

    /// <summary>
    /// Gets or sets a flag indicating whether this is recurring monthly or not.
    /// </summary>
    [JsonProperty("recurring")]
    public bool IsRecurringMonthly { get; init; } = false;

}
