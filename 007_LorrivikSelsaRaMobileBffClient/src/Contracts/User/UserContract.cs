using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.User;

/// <summary>
/// The signed-in user; IsPremium is the entitlement the app's premium features follow.
/// </summary>
public class UserContract
{
    [JsonProperty("userId")]
    public string UserId { get; init; }

    [JsonProperty("email")]
    public string Email { get; init; }

    [JsonProperty("firstName")]
    public string FirstName { get; init; }

    [JsonProperty("lastName")]
    public string LastName { get; init; }

    [JsonProperty("isEmailVerified")]
    public bool IsEmailVerified { get; init; }

    [JsonProperty("isPremium")]
    public bool IsPremium { get; init; }

    [JsonProperty("isSmartDollar")]
    public bool IsSmartDollar { get; init; }
}
