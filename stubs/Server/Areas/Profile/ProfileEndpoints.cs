using System.Text.Json.Nodes;
using Server.Areas.IdentityProvider;

namespace Server.Areas.Profile;

/// <summary>
/// The mobile BFF's profile routes: the user's preferences (GET/PATCH /api/user/preferences) and
/// the analytics events the app sends (POST /api/analytics/track; the feedback survey's answers
/// arrive this way). The caller is the account of the Bearer id token. Stand-in route:
/// GET /stub/analytics/{email} lists an account's events, for a host or a test.
/// </summary>
public static class ProfileEndpoints
{
    public static void MapProfile(this WebApplication app)
    {
        app.MapGet("/api/user/preferences", (HttpRequest request, AccountStore accounts, ProfileStore store) =>
            accounts.Caller(request) is { } account ? Results.Json(store.Preferences(account.UserId)) : Results.Unauthorized());

        app.MapPatch("/api/user/preferences", (JsonObject changes, HttpRequest request, AccountStore accounts, ProfileStore store) =>
            accounts.Caller(request) is { } account ? Results.Json(store.UpdatePreferences(account.UserId, changes)) : Results.Unauthorized());

        app.MapPost("/api/analytics/track", (JsonObject message, HttpRequest request, AccountStore accounts, ProfileStore store) =>
        {
            if (accounts.Caller(request) is not { } account)
            {
                return Results.Unauthorized();
            }

            if (string.IsNullOrEmpty((string?)message["event"]))
            {
                return Results.BadRequest();
            }

            store.AddEvent(account.UserId, message);
            return Results.Ok();
        });

        app.MapGet("/stub/analytics/{email}", (string email, AccountStore accounts, ProfileStore store) =>
            accounts.Find(email) is { } account ? Results.Json(store.Events(account.UserId)) : Results.NotFound());
    }
}
