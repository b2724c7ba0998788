/*
 * Holds the link from connect-url or fix-url calls; LinkUrl defaults to empty rather than null.
 */
using Newtonsoft.Json;

namespace EveryDollar.Domains.BankConnect.ApiClient.Contracts;

public class InstitutionLinkContract
{
    [JsonProperty("link")]
    public string LinkUrl { get; init; } = string.Empty;
    
}
