using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// Represents the request contract for cloning a budget.
/// </summary>
public class BudgetCloneRequestContract
{
    /// <summary>
    /// Gets or sets the date when the budget was cloned.
    /// </summary>
    /// <remarks>
    /// The value should be in a valid date format.
    /// </remarks>
    [JsonProperty("date")]
    public required string Date { get; set; }
}
