using System.Text.Json.Nodes;
using Server.Areas.IdentityProvider;

namespace Server.Areas.SmartMoney;

/// <summary>
/// The mobile BFF's Smart Money routes (007's BffClient): enrollment, lessons and their prompt
/// sequences, the profile built from the answers, recommendations and their task states, the
/// dashboard's components, the personalized lessons; and the content CDN's media (placeholder
/// images). The caller is the account of the id token sent as Bearer token.
/// </summary>
public static class SmartMoneyEndpoints
{
    private const string Module = "/api/smartmoney/prompt-sentiment/module";

    /// <summary>A 1x1 transparent PNG: what every lesson image stands for here.</summary>
    private static readonly byte[] Placeholder = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

    public static void MapSmartMoney(this WebApplication app)
    {
        app.MapGet("/api/smartmoney/enrollment/status", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.Enrollment(user))));
        app.MapPost("/api/smartmoney/enrollment/opt-in", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.Enrollment(user, true))));
        app.MapPost("/api/smartmoney/enrollment/opt-out", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.Enrollment(user, false))));

        app.MapGet(Module, (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(SmartMoneyContent.Modules.Where(m => m.Listed).Select(m => store.ModuleContract(user, m)))));
        app.MapGet(Module + "/{module}", (string module, HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => SmartMoneyContent.FindModule(module) is { } found ? Results.Json(store.ModuleContract(user, found)) : Results.NotFound()));
        app.MapGet(Module + "/{module}/unit/{unit}", (string module, string unit, HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Unit(request, accounts, module, unit, (user, m, u) => Results.Json(store.UnitContract(user, m, u))));
        app.MapGet(Module + "/{module}/unit/{unit}/prompt-sequence/start", (string module, string unit, HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Unit(request, accounts, module, unit, (user, m, u) => Results.Json(store.Start(user, m, u))));
        app.MapPost(Module + "/{module}/unit/{unit}/prompt-sequence/{promptId}", (string module, string unit, JsonObject body, HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Unit(request, accounts, module, unit, (user, m, u) => store.Submit(user, m, u, body) is { } next ? Results.Json(next) : Results.NotFound()));

        app.MapGet("/api/everydollaruserprofile", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.Profile(user))));
        app.MapDelete("/api/everydollaruserprofile", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user =>
            {
                store.DeleteProfile(user);
                return Results.NoContent();
            }));

        app.MapGet("/api/smartmoney/recommendation", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.Recommendations(user))));
        app.MapPost("/api/smartmoney/recommendation/{id}", (string id, JsonObject body, HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => store.UpdateRecommendation(user, id, Status(body["status"]),
                body["monthlyMarginAmount"]?.GetValue<decimal>(), body["oneTimeMarginAmount"]?.GetValue<decimal>()) is { } updated ? Results.Json(updated) : Results.NotFound()));

        app.MapGet("/api/dashboard", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.Dashboard(user))));
        app.MapGet("/api/smartmoney/personalized/module", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.ModuleContract(user, SmartMoneyContent.FindModule(SmartMoneyContent.CoreModule)!))));
        app.MapGet("/api/smartmoney/personalized/units", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.PersonalizedUnits(user))));
        app.MapGet("/api/smartmoney/unified-playlist/units", (HttpRequest request, AccountStore accounts, SmartMoneyStore store) =>
            Caller(request, accounts, user => Results.Json(store.PersonalizedUnits(user).Where(u => !u.isCompleted))));

        app.MapGet("/media/{**path}", (string path) => Results.File(Placeholder, "image/png"));
    }

    /// <summary>The app sends a task status as its number (the order of its RecommendationTaskStatus) or as text.</summary>
    private static string? Status(JsonNode? status) =>
        status?.GetValueKind() == System.Text.Json.JsonValueKind.Number
            ? new[] { "AVAILABLE", "COMMITTED", "COMPLETED", "DECLINED", "DELETED", "REJECTED" }.ElementAtOrDefault(status.GetValue<int>())
            : (string?)status;

    private static IResult Unit(HttpRequest request, AccountStore accounts, string module, string unit, Func<string, Module, Unit, IResult> answer) =>
        Caller(request, accounts, user => SmartMoneyContent.FindModule(module) is { } m && SmartMoneyContent.FindUnit(module, unit) is { } u
            ? answer(user, m, u)
            : Results.NotFound());

    private static IResult Caller(HttpRequest request, AccountStore accounts, Func<string, IResult> answer) =>
        accounts.Caller(request) is { } account ? answer(account.UserId) : Results.Unauthorized();
}
