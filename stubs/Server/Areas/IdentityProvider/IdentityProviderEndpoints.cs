using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Primitives;

namespace Server.Areas.IdentityProvider;

/// <summary>
/// The sign-in provider (Auth0Domain: id.company.example and its qa./test. hosts), as the app's
/// OIDC client calls it: code flow with PKCE, refresh-token grant, browser logout.
/// GET /authorize is the sign-in page (a form with email and password, plus optional first_name
/// and last_name when display=sign-up); POSTing that form to the same URL (query kept) signs in
/// the account, or with display=sign-up creates it, and redirects to redirect_uri with code and
/// state. A browser stand-in follows that redirect as the app's callback.
/// </summary>
public static class IdentityProviderEndpoints
{
    public static void MapIdentityProvider(this WebApplication app)
    {
        app.MapGet("/authorize", (HttpRequest request) =>
        {
            var signUp = request.Query["display"] == "sign-up";
            var names = signUp ? """<input name="first_name" placeholder="First name"><input name="last_name" placeholder="Last name">""" : "";
            return Results.Content(
                $"""<html><body><form method="post">{names}<input name="email" type="email" placeholder="Email"><input name="password" type="password" placeholder="Password"><button>{(signUp ? "Sign up" : "Sign in")}</button></form></body></html>""",
                "text/html");
        });

        app.MapPost("/authorize", async (HttpRequest request, AccountStore store) =>
        {
            var query = request.Query;
            string? redirectUri = query["redirect_uri"], clientId = query["client_id"];
            if (query["response_type"] != "code" || string.IsNullOrEmpty(redirectUri) || string.IsNullOrEmpty(clientId))
            {
                return Results.Text("The sign-in request is not a code flow request of a known client.", statusCode: StatusCodes.Status400BadRequest);
            }

            var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
            string email = form?["email"].ToString().Trim() ?? "", password = form?["password"].ToString() ?? "";
            if (email.Length == 0 || password.Length == 0)
            {
                return Results.Text("Email and password are required.", statusCode: StatusCodes.Status400BadRequest);
            }

            Account? account;
            if (query["display"] == "sign-up")
            {
                account = store.SignUp(email, password, Optional(form!["first_name"]), Optional(form!["last_name"]));
                if (account is null)
                {
                    return Results.Text("The user already exists.", statusCode: StatusCodes.Status409Conflict);
                }
            }
            else if ((account = store.SignIn(email, password)) is null)
            {
                return Results.Text("Wrong email or password.", statusCode: StatusCodes.Status401Unauthorized);
            }

            var code = store.IssueCode(new AccountStore.AuthorizationCode(
                account, clientId, redirectUri, Optional(query["code_challenge"]), Optional(query["code_challenge_method"]), Optional(query["nonce"]), query["scope"].ToString()));
            var callback = new Dictionary<string, string?> { ["code"] = code };
            if (Optional(query["state"]) is { } state)
            {
                callback["state"] = state;
            }

            return Results.Redirect(QueryHelpers.AddQueryString(redirectUri, callback));
        });

        // invalid_grant is answered with 403, as the app's client maps a "Forbidden" refresh to an expired session.
        app.MapPost("/oauth/token", async (HttpRequest request, AccountStore store) =>
        {
            var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
            var issuer = $"https://{request.Host}/";
            var clientId = form is null ? null : Optional(form["client_id"]);
            var tokens = form?["grant_type"].ToString() switch
            {
                "authorization_code" => store.Redeem(form["code"].ToString(), clientId, Optional(form["redirect_uri"]), Optional(form["code_verifier"]), issuer),
                "refresh_token" => store.Refresh(form["refresh_token"].ToString(), clientId, issuer),
                _ => null,
            };

            if (tokens is not null)
            {
                return Results.Json(tokens);
            }

            return form?["grant_type"].ToString() is "authorization_code" or "refresh_token"
                ? Results.Json(new { error = "invalid_grant", error_description = "Unknown or invalid code or refresh token." }, statusCode: StatusCodes.Status403Forbidden)
                : Results.Json(new { error = "unsupported_grant_type" }, statusCode: StatusCodes.Status400BadRequest);
        });

        // Ends the browser session (the stand-in keeps none) and returns to the app.
        app.MapGet("/v2/logout", (string? returnTo) =>
            string.IsNullOrEmpty(returnTo) ? Results.Ok() : Results.Redirect(returnTo));
    }

    private static string? Optional(StringValues value) =>
        string.IsNullOrEmpty(value.ToString()) ? null : value.ToString();
}
