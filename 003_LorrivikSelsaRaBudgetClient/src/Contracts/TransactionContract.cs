using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

/// <summary>
/// Represents an EveryDollar transaction
/// </summary>
public record TransactionContract
{
    /// <summary>
    /// The numeric amount of the transaction (credits are positive, debits are negative)
    /// </summary>
    [JsonProperty("amount")]
    public decimal Amount { get; init; }

    /// <summary>
    /// The date of the transaction
    /// </summary>
    [JsonProperty("date")]
    public DateTime Date { get; init; }

    /// <summary>
    /// The id assigned to the transaction by EveryDollar 
    /// </summary>
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string Id { get; init; }

    /// <summary>
    /// The name of the source of the transaction
    /// </summary>
    [JsonProperty("merchant", NullValueHandling = NullValueHandling.Ignore)]
    public string Merchant { get; init; }

    /// <summary>
    /// The check number associated with the transaction
    /// </summary>
    [JsonProperty("checkNumber", NullValueHandling = NullValueHandling.Ignore)]
    public string CheckNumber { get; init; }

    /// <summary>
    /// The description of the transaction
    /// </summary>
    [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
    public string Description { get; init; }

    /// <summary>
    /// A note associated with the transaction
    /// </summary>
    [JsonProperty("note", NullValueHandling = NullValueHandling.Ignore)]
    public string Note { get; init; }

    /// <summary>
    /// Id to the bank source that EveryDollar assigned the transaction from/to
    /// </summary>
    [JsonProperty("financialAccountId", NullValueHandling = NullValueHandling.Ignore)]
    public string ExternalBankId { get; set; }

    /// <summary>
    /// A collection of allocated amounts for this transaction
    /// </summary>
    [JsonProperty("allocations")]
    public List<AllocationContract> Allocations { get; init; } = new();
}
