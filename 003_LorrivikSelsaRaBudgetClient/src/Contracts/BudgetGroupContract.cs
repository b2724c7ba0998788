using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// A group of budget items of one type within a budget.
/// </summary>
public record BudgetGroupContract
{
    public BudgetGroupContract()
    {
        // Items starts empty so a group without "budgetItems" in the JSON can still be enumerated.
        this.Items = [];
    }

    /// <summary>
    /// Gets or initializes the unique numeric ID.
    /// </summary>
    [JsonProperty("id")]
    public long Id { get; init; }

    /// <summary>
    /// Gets or initializes the label shown in SelsaRa for groups of type <see cref="BudgetItemType.Spending"/>. For
    /// other group types, the label here is null.
    /// </summary>
    [JsonProperty("label", NullValueHandling = NullValueHandling.Ignore)]
    public string? Label { get; init; }


    /// <summary>
    /// Gets or initializes the kind of group.
    /// </summary>
    [JsonProperty("type")]
    public BudgetItemType Type { get; init; }

    /// <summary>
    /// Gets the collection of <see cref="BudgetItemContract"/> objects in this group.
    /// </summary>
    [JsonProperty("budgetItems")]
    public List<BudgetItemContract> Items { get; init; }
}
