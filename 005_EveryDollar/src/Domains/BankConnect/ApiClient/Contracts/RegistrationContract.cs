/*
 * Describes one connection as returned by GetConnectedAccountsAsync, with its accounts and state
 * flags. Error and Accounts are public fields, so they stay writable after construction, and
 * Accounts stays null when the JSON omits it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EveryDollar.Domains.BankConnect.ApiClient.Contracts;

public class RegistrationContract
{
   [JsonProperty("id")]
  
    public string Id { get; init; }

    [JsonProperty("name")]
    public string Name { get; init; }

    [JsonProperty("error")]
    public AccountErrorContract Error;

    [JsonProperty("accounts")] 
    public List<AccountContract> Accounts;

    [JsonProperty("status")]
    public string Status { get; init; }

    [JsonProperty("inFixConnectionState")]
    public bool InFixConnectionState { get; init; }
    
    [JsonProperty("deletable")]
    public bool Deletable { get; init; }

}
