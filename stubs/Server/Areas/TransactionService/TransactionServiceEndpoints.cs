using Microsoft.AspNetCore.Mvc;
using Server.Areas.BudgetService;

namespace Server.Areas.TransactionService;

/// <summary>
/// The transaction routes of the mobile BFF (005's TransactionsApiClient, same as 003's): a
/// transaction's allocations track it to budget items of the caller's budgets, which then count
/// it in their spent and remaining amounts; deleted ones can be listed and restored.
/// </summary>
public static class TransactionServiceEndpoints
{
    private const string Transactions = "/api/transactions";

    public static void MapTransactionService(this WebApplication app)
    {
        app.MapGet(Transactions + "/search/findByDateRange", (DateTime startDate, DateTime endDate, bool deleted, HttpRequest request, TransactionStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.Find(user, startDate, endDate, deleted)));

        app.MapGet(Transactions + "/{id}", (string id, HttpRequest request, TransactionStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.Get(user, id)));

        app.MapPost(Transactions, (Transaction body, HttpRequest request, BudgetStore budgets, TransactionStore store) =>
            BudgetServiceEndpoints.Answer(request, user => Items(user, body, budgets) is { } items
                ? store.Add(user, body, items)
                : new Refusal(StatusCodes.Status400BadRequest, "unknown_budget_item"), StatusCodes.Status201Created));

        app.MapPut(Transactions + "/restore", ([FromBody] List<string> ids, HttpRequest request, TransactionStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.SetDeleted(user, ids, false)));

        app.MapPut(Transactions + "/{id}", (string id, Transaction body, HttpRequest request, BudgetStore budgets, TransactionStore store) =>
            BudgetServiceEndpoints.Answer(request, user => Items(user, body, budgets) is { } items
                ? store.Update(user, id, body, items)
                : new Refusal(StatusCodes.Status400BadRequest, "unknown_budget_item")));

        app.MapDelete(Transactions, ([FromBody] List<string> ids, HttpRequest request, TransactionStore store) =>
            BudgetServiceEndpoints.Answer(request, user => store.SetDeleted(user, ids, true).Count > 0));
    }

    /// <summary>The budget and label of each item the transaction is allocated to; null if one is not the caller's.</summary>
    private static Dictionary<long, (string BudgetId, string? Label)>? Items(string user, Transaction transaction, BudgetStore budgets) =>
        budgets.Describe(user, transaction.Allocations.Select(a => a.BudgetItemId));
}
