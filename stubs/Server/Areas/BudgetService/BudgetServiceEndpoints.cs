using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Server.Areas.IdentityProvider;
using Server.Areas.UserService;

namespace Server.Areas.BudgetService;

/// <summary>
/// The budget routes of the mobile BFF (003's BudgetClient, 005's debt snowball client): budgets,
/// items, due dates, funds, goals, snowball debts, fill schedules and plan, buffer, insights.
/// Stand-in route: POST /stub/budgets/{id}/items/{itemId}/goal {name, amount, startingBalance,
/// date} makes an item a savings goal (the app reads goals but has no call that creates one).
/// </summary>
public static class BudgetServiceEndpoints
{
    private const string Budgets = "/api/budgets";
    private const string ItemRoute = Budgets + "/{id}/items/{itemId:long}";
    private const string Snowball = "/api/debtsnowball";

    /// <summary>camelCase, nulls left out (the app's contracts read an absent value as its default).</summary>
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

    public static void MapBudgetService(this WebApplication app)
    {
        app.MapGet(Budgets, (HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Summary(user)));
        app.MapPost(Budgets, (DateBody body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Create(user, body.Date), StatusCodes.Status201Created));
        app.MapGet(Budgets + "/{id}", (string id, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Get(user, id)));
        app.MapPost(Budgets + "/{id}/clone", (string id, DateBody body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Clone(user, id, body.Date), StatusCodes.Status201Created));
        app.MapPost(Budgets + "/{id}/reset", (string id, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Reset(user, id)));
        app.MapPut(Budgets + "/{id}/resetPlannedAmounts", (string id, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.ResetPlannedAmounts(user, id)));

        app.MapPost(Budgets + "/{id}/items", (string id, Item body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.AddItem(user, id, body), StatusCodes.Status201Created));
        app.MapPut(Budgets + "/{id}/items/reorder", (string id, [FromBody] List<long> itemIds, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Reorder(user, id, itemIds)));
        app.MapPatch(ItemRoute, (string id, long itemId, ItemPatch body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.PatchItem(user, id, itemId, body)));
        app.MapDelete(ItemRoute, (string id, long itemId, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.DeleteItem(user, id, itemId)));
        app.MapPut(ItemRoute + "/convert", async (string id, long itemId, HttpRequest request, BudgetStore store) =>
        {
            // The body ({startingBalance, targetAmount}) is optional: without one the fund starts empty.
            var fund = request.ContentLength > 0 ? await request.ReadFromJsonAsync<FundBody>() : null;
            return Answer(request, user => store.ConvertToFund(user, id, itemId, fund?.StartingBalance ?? 0, fund?.TargetAmount ?? 0));
        });
        app.MapPut(ItemRoute + "/target", (string id, long itemId, TargetBody body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.SetTarget(user, id, itemId, body.TargetAmount)));
        app.MapPut(ItemRoute + "/due-date", (string id, long itemId, DueDateBody body, HttpRequest request, BudgetStore store) =>
            DateTime.TryParse(body.DueDate, CultureInfo.InvariantCulture, out var dueDate)
                ? Answer(request, user => store.SetDueDate(user, id, itemId, new DueDate(dueDate.Date, body.Recurring ?? false)))
                : Results.BadRequest());
        app.MapDelete(ItemRoute + "/due-date", (string id, long itemId, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.SetDueDate(user, id, itemId, null) is not null));
        app.MapPost(Budgets + "/{id}/debts", (string id, DebtRequest body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.AddDebt(user, id, body), StatusCodes.Status201Created));
        app.MapPost("/stub/budgets/{id}/items/{itemId:long}/goal", (string id, long itemId, GoalBody body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.SetGoal(user, id, itemId, body.Name, body.Amount, body.StartingBalance, body.Date)));

        app.MapGet(Budgets + "/{id}/buffer", (string id, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Buffer(user, id, null)));
        app.MapPut(Budgets + "/{id}/buffer", (string id, BufferBody body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Buffer(user, id, body.BufferAmount)));

        app.MapGet(Budgets + "/fill-schedules/plan", (DateTime startDate, DateTime endDate, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.FillPlan(user, startDate, endDate)));
        app.MapPut(Budgets + "/fill-schedules/{scheduleId}", (string scheduleId, FillSchedule body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.SaveFillSchedule(user, null, 0, scheduleId, body)));
        app.MapPut(ItemRoute + "/fill-schedules", (string id, long itemId, FillSchedule body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.SaveFillSchedule(user, id, itemId, null, body)));
        app.MapGet(Budgets + "/{id}/fill-schedules", (string id, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.FillSchedules(user, id)));
        app.MapDelete(Budgets + "/{id}/fill-schedules", (string id, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.DeleteFillSchedules(user, id)));
        app.MapPost(Budgets + "/{id}/fill-schedules", (string id, string sourceBudgetId, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.CloneFillSchedules(user, id, sourceBudgetId)));

        app.MapGet("/api/insights/findBudgetInsightsByDateRange", (DateTime startDate, DateTime endDate, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Insights(user, startDate, endDate)));

        app.MapGet(Snowball, (HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Snowball(user, false)));
        app.MapGet(Snowball + "/baseline", (HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Snowball(user, true)));
        // The stored data holds no recommendations, so both simulations are the snowball as planned.
        app.MapGet(Snowball + "/all-recommendations", (HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Snowball(user, false)));
        app.MapGet(Snowball + "/committed-recommendations", (HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.Snowball(user, false)));
        app.MapPut(Snowball + "/{snowballId}/debt/{debtId}", (string snowballId, string debtId, DebtUpdate body, HttpRequest request, BudgetStore store) =>
            Answer(request, user => store.UpdateDebt(user, snowballId, debtId, body)));
    }

    /// <summary>
    /// The caller: the user of the id token (sign-in provider) or of the JWT (user service) sent
    /// as Bearer token; any other Bearer token stands for a user of its own; null without one.
    /// </summary>
    public static string? CallerKey(HttpRequest request)
    {
        var services = request.HttpContext.RequestServices;
        if (services.GetRequiredService<AccountStore>().Caller(request) is { } account)
        {
            return account.UserId;
        }

        if (services.GetRequiredService<UserStore>().Caller(request) is { } user)
        {
            return (string)user["user_id"]!;
        }

        var authorization = request.Headers.Authorization.ToString();
        return authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && authorization.Length > "Bearer ".Length
            ? "token:" + authorization["Bearer ".Length..].Trim()
            : null;
    }

    /// <summary>401 without a caller; the answer: null or false 404, true 204, a Refusal its status and reason, else JSON.</summary>
    public static IResult Answer(HttpRequest request, Func<string, object?> answer, int status = StatusCodes.Status200OK) =>
        CallerKey(request) is not { } user ? Results.Unauthorized() : answer(user) switch
        {
            null or false => Results.NotFound(),
            true => Results.NoContent(),
            Refusal refusal => new Refused(refusal),
            var body => Results.Json(body, Json, statusCode: status),
        };

    private sealed class Refused(Refusal refusal) : IResult
    {
        public Task ExecuteAsync(HttpContext context)
        {
            context.Response.StatusCode = refusal.Status;
            context.Features.Get<IHttpResponseFeature>()!.ReasonPhrase = refusal.Reason;
            return Task.CompletedTask;
        }
    }

    private sealed record DateBody(DateTime Date);

    private sealed record FundBody(decimal StartingBalance, decimal TargetAmount);

    private sealed record TargetBody(decimal TargetAmount);

    private sealed record DueDateBody(string DueDate, bool? Recurring);

    private sealed record BufferBody(decimal BufferAmount);

    private sealed record GoalBody(string? Name, decimal Amount, decimal StartingBalance, DateTime Date);
}
