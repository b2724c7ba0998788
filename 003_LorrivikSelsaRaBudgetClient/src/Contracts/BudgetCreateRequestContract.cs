using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// Represents the request contract for creating a budget.
/// </summary>
public class BudgetCreateRequestContract
{
    /// <summary>
    /// Gets or sets the date when the budget is created.
    /// </summary>
    /// <remarks>
    /// The value should be in a valid date format.
    /// </remarks>
    [JsonProperty("date")]
    public required string Date { get; set; }
}
