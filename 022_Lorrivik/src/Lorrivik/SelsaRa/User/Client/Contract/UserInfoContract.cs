/*
 * Init-only record that Newtonsoft.Json fills from the user service's snake_case JSON. Absent
 * booleans stay false, absent strings stay null, and user_id maps to Axid.
 */
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.User.Client.Contract
{
    public record UserInfoContract
    {
        [JsonProperty("email")]
        public string Email { get; init; }
        [JsonProperty("first_name")]
        public string FirstName { get; init; }
        [JsonProperty("last_name")]
        public string LastName { get; init; }
        [JsonProperty("user_id")]
        public string Axid { get; init; }
        [JsonProperty("is_verified")]
        public bool IsEmailVerified { get; init; }
        [JsonProperty("is_premium")]
        public bool IsPremium { get; init; }
    }
}
