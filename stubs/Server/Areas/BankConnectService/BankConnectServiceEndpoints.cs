using Server.Areas.BudgetService;
using Server.Areas.TransactionService;

namespace Server.Areas.BankConnectService;

/// <summary>
/// The bank-connect routes of the mobile BFF (005's BankConnectApiClient, 007's institution and
/// account calls). Bank connect is premium: Program refuses it to a free account. Stand-in
/// route: POST /stub/institutions {name, key, recommended, status, accounts: [{name, last4,
/// balance (cents)}]} adds a bank to the directory and answers it with its id; POST
/// /stub/bank-accounts/{id}/transactions [{merchant, amount, date}] gives a connected account
/// (id as GET /api/accounts answers it) transactions at its bank, which the user's next refresh
/// brings in.
/// </summary>
public static class BankConnectServiceEndpoints
{
    public static void MapBankConnectService(this WebApplication app)
    {
        app.MapPost("/stub/institutions", (InstitutionBody body, BankConnectStore store) =>
            Results.Json(store.AddInstitution(new Institution
            {
                Name = body.Name, Key = body.Key, Recommended = body.Recommended, Status = body.Status ?? "ACTIVE", Accounts = body.Accounts ?? [],
            }), BudgetServiceEndpoints.Json, statusCode: StatusCodes.Status201Created));

        app.MapPost("/stub/bank-accounts/{id}/transactions", (string id, List<Transaction> body, BankConnectStore store) =>
            store.AddBankTransactions(id, body) ? Results.NoContent() : Results.NotFound());

        app.MapGet("/api/institutions", (string? name, bool? includeDegraded, HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, _ => store.Search(name, includeDegraded ?? false)));

        app.MapGet("/api/institutions/{id:long}/connect-url", (long id, string? redirectUrl, HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user => Link(request, store.StartLogin(user, id, fix: false), redirectUrl)));

        app.MapGet("/api/institutions/{id:long}/fix-url", (long id, string? redirectUrl, HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user => Link(request, store.StartLogin(user, id, fix: true), redirectUrl)));

        app.MapDelete("/api/institutions/{id:long}", (long id, HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.Remove(user, id)));

        app.MapGet("/api/accounts", (HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.Registrations(user)));

        app.MapPatch("/api/accounts/{id}", (string id, Account body, HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.SetSync(user, id, body.Sync)));

        app.MapPost("/api/accounts/refresh", (HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.Refresh(user)));

        app.MapPost("/api/accounts/pull", (HttpRequest request, BankConnectStore store) =>
            BudgetServiceEndpoints.Answer(request, user =>
            {
                store.CompleteLogins(user);
                return true;
            }));
    }

    /// <summary>The bank login page for the token, on the host the app called, carrying where to send the user back.</summary>
    private static object? Link(HttpRequest request, string? token, string? redirectUrl) =>
        token is null ? null : new { Link = $"{request.Scheme}://{request.Host}/bank-login/{token}?redirectUrl={Uri.EscapeDataString(redirectUrl ?? "")}" };

    private sealed record InstitutionBody(string Name, string? Key, bool Recommended, string? Status, List<Account>? Accounts);
}
