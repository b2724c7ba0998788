/*
 * Deserialization shape for the code-verification response's "verified" field.
 */
using Newtonsoft.Json;

namespace EveryDollar.Domains.Identity.ApiClient.Contracts;

public class EmailCodeVerificationContract
{
    [JsonProperty("verified")]
    public bool Verified { get; init; }
}
