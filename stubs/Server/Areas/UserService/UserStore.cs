using System.Text.Json.Nodes;

namespace Server.Areas.UserService;

/// <summary>
/// The accounts: each has a user_id, the access token the sign-in provider gave for it, and the
/// JWTs the finalize call issued for that token (the Bearer token of the other user calls).
/// </summary>
public sealed class UserStore
{
    private readonly Dictionary<string, JsonObject> users = [];
    private readonly Dictionary<string, string> accessTokens = [];
    private readonly Dictionary<string, string> jwts = [];

    public (string UserId, string AccessToken) Add(JsonObject user)
    {
        lock (users)
        {
            var userId = Guid.NewGuid().ToString("N");
            var accessToken = Guid.NewGuid().ToString("N");
            user["user_id"] = userId;
            users[userId] = user;
            accessTokens[accessToken] = userId;
            return (userId, accessToken);
        }
    }

    public JsonObject? Get(string userId)
    {
        lock (users) return users.TryGetValue(userId, out var user) ? (JsonObject)user.DeepClone() : null;
    }

    /// <summary>Issues a JWT for a known access token; null for an unknown one.</summary>
    public (string Jwt, JsonObject User)? Finalize(string accessToken)
    {
        lock (users)
        {
            if (accessToken is null || !accessTokens.TryGetValue(accessToken, out var userId))
            {
                return null;
            }

            var jwt = Guid.NewGuid().ToString("N");
            jwts[jwt] = userId;
            return (jwt, (JsonObject)users[userId].DeepClone());
        }
    }

    /// <summary>The user whose JWT the request carries as Bearer token; null when none or unknown.</summary>
    public JsonObject? Caller(HttpRequest request)
    {
        var authorization = request.Headers.Authorization.ToString();
        if (!authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        lock (users)
        {
            return jwts.TryGetValue(authorization["Bearer ".Length..].Trim(), out var userId) ? (JsonObject)users[userId].DeepClone() : null;
        }
    }
}
