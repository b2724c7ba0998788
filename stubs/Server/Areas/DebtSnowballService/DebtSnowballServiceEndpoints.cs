using System.Text.Json.Nodes;
using Server.Areas.UserService;

namespace Server.Areas.DebtSnowballService;

/// <summary>The debt snowball service of part 009 (/debt-snowball/snowball...): the user is the one of the Bearer token.</summary>
public static class DebtSnowballServiceEndpoints
{
    private const string Snowball = "/debt-snowball/snowball";

    public static void MapDebtSnowballService(this WebApplication app)
    {
        app.MapPut(Snowball, (HttpRequest request, UserStore users, DebtSnowballStore store) =>
            Answer(request, users, userId => store.GetOrCreate(userId)));

        app.MapGet(Snowball + "/{id}", (string id, HttpRequest request, UserStore users, DebtSnowballStore store) =>
            Answer(request, users, userId => store.Get(userId, id)));

        app.MapPut(Snowball + "/{id}", (string id, JsonObject snowball, HttpRequest request, UserStore users, DebtSnowballStore store) =>
            Answer(request, users, userId => snowball["debt_payoff_parameters"] is JsonObject parameters
                ? store.SetPayoffBudget(userId, id, (decimal?)parameters["debt_payoff_budget"] ?? 0)
                : store.Get(userId, id)));

        app.MapPost(Snowball + "/{id}/debt", (string id, JsonObject debt, HttpRequest request, UserStore users, DebtSnowballStore store) =>
            Answer(request, users, userId => store.AddDebt(userId, id, debt), StatusCodes.Status201Created));

        app.MapGet(Snowball + "/{id}/debt/{debtId}", (string id, string debtId, HttpRequest request, UserStore users, DebtSnowballStore store) =>
            Answer(request, users, userId => store.GetDebt(userId, id, debtId)));

        app.MapPut(Snowball + "/{id}/debt/{debtId}", (string id, string debtId, JsonObject debt, HttpRequest request, UserStore users, DebtSnowballStore store) =>
            Answer(request, users, userId => store.UpdateDebt(userId, id, debtId, debt)));

        app.MapDelete(Snowball + "/{id}/debt/{debtId}", (string id, string debtId, HttpRequest request, UserStore users, DebtSnowballStore store) =>
            users.Caller(request) is not { } user ? Results.Unauthorized()
            : store.DeleteDebt((string)user["user_id"]!, id, debtId) ? Results.NoContent() : Results.NotFound());
    }

    private static IResult Answer(HttpRequest request, UserStore users, Func<string, JsonObject?> answer, int status = StatusCodes.Status200OK)
    {
        if (users.Caller(request) is not { } user)
        {
            return Results.Unauthorized();
        }

        return answer((string)user["user_id"]!) is { } body ? Results.Json(body, statusCode: status) : Results.NotFound();
    }
}
