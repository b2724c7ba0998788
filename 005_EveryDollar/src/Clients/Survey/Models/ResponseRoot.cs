/*
 * Body posted back to the survey service; with snake_case naming, UserResponse is written as
 * "user_response".
 */
using Newtonsoft.Json;

namespace EveryDollar.Clients.Survey.Models;
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy),
            ItemNullValueHandling = NullValueHandling.Ignore)]
public class ResponseRoot
{
    public List<Response>? UserResponse { get; set; }
}
