using System.Text.Json.Nodes;

namespace Server.Areas.UserService;

/// <summary>
/// The user service (parts 008, 020, 022): finalize a sign-in, read the user, SmartDollar status.
/// POST /stub/users adds an account (the stand-in's own route) and answers its user_id and access token.
/// A new account is free: nothing posted here makes it premium.
/// </summary>
public static class UserServiceEndpoints
{
    public static void MapUserService(this WebApplication app)
    {
        app.MapPost("/stub/users", (JsonObject user, UserStore store) =>
        {
            user.Remove("is_premium");
            var (userId, accessToken) = store.Add(user);
            return Results.Json(new { user_id = userId, access_token = accessToken }, statusCode: 201);
        });

        app.MapPost("/user/user/oidc/finalize/access-token", async (HttpRequest request, UserStore store) =>
        {
            var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
            if (store.Finalize(form?["auth0AccessToken"].ToString()) is not { } session)
            {
                return Results.Unauthorized();
            }

            return Results.Json(new JsonObject
            {
                ["oauth2"] = new JsonObject { ["jwt"] = session.Jwt },
                ["_embedded"] = new JsonObject { ["user"] = session.User },
            });
        });

        app.MapGet("/user/user", (HttpRequest request, UserStore store) =>
            store.Caller(request) is { } user ? Results.Json(user) : Results.Unauthorized());

        app.MapGet("/user/user/is-active-smartdollar-user", (HttpRequest request, UserStore store) =>
            store.Caller(request) is { } user
                ? Results.Json(new { is_active_smartdollar_user = (bool?)user["is_active_smartdollar_user"] ?? false })
                : Results.Unauthorized());
    }
}
