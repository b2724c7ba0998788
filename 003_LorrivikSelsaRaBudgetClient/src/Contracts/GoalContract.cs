using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// This is the Goal contract.
/// </summary>
public record GoalContract
{

    /// <summary>
    /// Gets or sets the ID.
    /// </summary>
    [JsonProperty("id")]
    public string? Id { get; init; } = null;

    /// <summary>
    /// Gets or sets the budget item persistent ID.
    /// </summary>
    [JsonProperty("budgetItemPersistentId")]
    public string? BudgetItemPersistentId { get; init; } = null;

    /// <summary>
    /// Gets or sets the user ID.
    /// </summary>
    [JsonProperty("userId")]
    public string? UserId { get; init; } = null;

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    [JsonProperty("name")]
    public string? Name { get; init; } = null;

    /// <summary>
    /// Gets or sets the amount.
    /// </summary>
    [JsonProperty("amount")]
    public decimal Amount { get; init; } = 0;

    /// <summary>
    /// Gets or sets the starting balance.
    /// </summary>
    [JsonProperty("startingBalance")]
    public decimal StartingBalance { get; init; } = 0;

    /// <summary>
    /// Gets or sets the date.
    /// </summary>
    [JsonProperty("date")]
    public DateTime Date { get; init; } = DateTime.MinValue;

}
