using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// A budget with its groups, as exchanged with the budget service.
/// </summary>
public record BudgetContract
{
    public BudgetContract()
    {
        // Groups starts empty so code can enumerate it without a null check when the JSON lacks
        // "groups"; a JSON null can still overwrite it.
        this.Groups = [];
    }

    /// <summary>
    /// Gets or initializes the unique string ID of the budget. This identifier is not to be confused with the budget ID
    /// as it is known in SelsaRa. The budget ID as known in SelsaRa is the budget date.
    /// </summary>
    [JsonProperty("id")]
    public string Id { get; init; }

    /// <summary>
    /// Gets or initializes the year, month and day on which this budget has been prepared. That is the actual date as
    /// known in SelsaRa. Please note that the time parts (hour, minute, second) are undefined.
    /// </summary>
    [JsonProperty("date")]
    public DateTime Date { get; set; }

    /// <summary>
    /// Gets or initializes the ISO 4217 currency class for the budget.
    /// </summary>
    [JsonProperty("currency")]
    public string? Currency { get; set; }

    /// <summary>
    /// Gets the list of groups associated with the budget.
    /// </summary>
    [JsonProperty("groups")]
    public List<BudgetGroupContract> Groups { get; init; }

    /// <summary>
    /// Indicates whether debts were migrated, only seen in response content
    /// </summary>
    [JsonProperty("migrated")]
    public bool AreDebtsMigrated { get; set; }

    /// <summary>
    /// Whether the budget itself was migrated; read by the app, absent (false) when not sent.
    /// </summary>
    [JsonProperty("isBudgetMigrated")]
    public bool IsBudgetMigrated { get; set; }
}
