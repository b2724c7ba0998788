using System.Text.Json.Nodes;
using Server.Areas.UserService;

namespace Server.Areas.UserPreferenceService;

/// <summary>
/// The user preference service (part 021): "me" is the user of the Bearer token. Stand-in route:
/// PUT /stub/user-preference/applications/{applicationId} sets the application's preferences and
/// their values for a user who has changed none (what the read answers such a user).
/// </summary>
public static class UserPreferenceServiceEndpoints
{
    private const string Route = "/rplus/user-preference/users/me/applications/{applicationId}";

    public static void MapUserPreferenceService(this WebApplication app)
    {
        app.MapGet(Route, (string applicationId, HttpRequest request, UserStore users, UserPreferenceStore store) =>
        {
            if (users.Caller(request) is not { } user)
            {
                return Results.Unauthorized();
            }

            return store.Get((string)user["user_id"]!, applicationId) is { } stored ? Results.Json(stored) : Results.NotFound();
        });

        app.MapPut(Route, (string applicationId, JsonObject changes, HttpRequest request, UserStore users, UserPreferenceStore store) =>
            users.Caller(request) is { } user
                ? Results.Json(store.Merge((string)user["user_id"]!, applicationId, changes))
                : Results.Unauthorized());

        app.MapPut("/stub/user-preference/applications/{applicationId}", (string applicationId, JsonObject values, UserPreferenceStore store) =>
        {
            store.SetDefaults(applicationId, values);
            return Results.NoContent();
        });
    }
}
