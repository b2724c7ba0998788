/*
 * Describes a transaction and its allocations as Newtonsoft.Json reads and writes it. Amount, Date
 * and Allocations are always written. The optional string fields carry
 * DefaultValueHandling.Ignore, so a null value is left out of the output JSON rather than written
 * as null.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Newtonsoft.Json;

namespace EveryDollar.Domains.Transactions.ApiClient.Contracts;

public record TransactionContract
{
    [JsonProperty("amount")]
    public decimal Amount { get; init; }
    [JsonProperty("date")]
    public DateTime Date { get; init; }
    [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? Id { get; init; }
    [JsonProperty("merchant", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? Merchant { get; init; }
    [JsonProperty("checkNumber", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? CheckNumber { get; init; }
    [JsonProperty("description", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? Description { get; init; }
    [JsonProperty("note", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? Note { get; init; }
    /// <summary>
    /// ExternalBankId travels under the JSON name financialAccountId. Unlike the init-only fields,
    /// it and BankAccountId can be set after construction.
    /// </summary>
    [JsonProperty("financialAccountId", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? ExternalBankId {get; set;}
    [JsonProperty("bankAccountId", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string? BankAccountId { get; set; }
    /// <summary>
    /// Starts as an empty list, so a newly created contract serialises allocations as an empty
    /// array rather than null.
    /// </summary>
    [JsonProperty("allocations")]
    public List<AllocationContract> Allocations { get; init; } = new();
}
