/*
 * Represents one bank account as exchanged with the accounts endpoints: it is read from the
 * connected-accounts list and sent whole as the PATCH body. Its properties are init-only, so a
 * change means building a new instance.
 */
using System;
using Newtonsoft.Json;

namespace EveryDollar.Domains.BankConnect.ApiClient.Contracts;

public class AccountContract
{
  
    [JsonProperty("id")]
    public string Id { get; init; }
    
    [JsonProperty("name")]
    public string Name { get; init; }
    
    [JsonProperty("last4")]
    public string Last4 { get; init; }
      
    /// <summary>
    /// Being nullable, a missing or null balance stays null rather than becoming 0.
    /// </summary>
    [JsonProperty("balance")]
    public long? Balance { get; init ; }

    [JsonProperty("accountError")]
    public AccountErrorContract Error;
    
    [JsonProperty("vendorId")]
    public string VendorId { get; init; }
    
    [JsonProperty("deletable")]
    public bool Deletabled { get; init; }
    
    [JsonProperty("syncEnabled")]
    public bool SyncEnabled { get; init; }

    [JsonProperty("sync")] 
    public bool Sync { get; init; }

    [JsonProperty("lastAttemptAt")]
    public DateTime? LastAttemptAt { get; init; }
    
    [JsonProperty("lastSuccessAt")]
    public DateTime? LastSuccessAt { get; init; }
}
