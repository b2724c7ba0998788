using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.UserFinalize.Client.Contract;
/// <summary>
/// Filled through the path converter, so each JsonProperty name is a path into the nested response
/// JSON.
/// </summary>
public record FinalizeContract
{
    /// <summary>
    /// Gets the user token.
    /// </summary>
    [JsonProperty("oauth2.jwt")]
    public string UserToken { get; init; } = string.Empty;

    //Gets the user premium status.
    [JsonProperty("_embedded.user.is_premium")]
    public bool IsPremium { get; init; } = false;
}
