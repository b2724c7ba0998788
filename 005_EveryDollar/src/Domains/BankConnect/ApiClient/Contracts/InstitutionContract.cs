/*
 * Describes one institution from a name search. Its Id is the value passed to the connect-url,
 * fix-url and delete calls.
 */
using Newtonsoft.Json;

namespace EveryDollar.Domains.BankConnect.ApiClient.Contracts;

public class InstitutionContract
{
    [JsonProperty("id")]
    public long Id { get; init; }

    [JsonProperty("name")]
    public string Name { get; init; }

    [JsonProperty("key")]
    public string Key { get; init; }

    [JsonProperty("recommended")]
    public bool IsRecommended { get; init; }

    [JsonProperty("providerId")]
    public long ProviderId { get; init; }
    
    [JsonProperty("status")]
    public string Status { get; init; }
}
