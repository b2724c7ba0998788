using EveryDollar.Domains.Budget.Models;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Microsoft.CorrelationVector;

namespace Tests.Shared;

/// <summary>The budget steps that the transaction tests start from.</summary>
public sealed partial class AppOverServer
{
    /// <summary>This month's budget, loaded and created as the app does (loading, then the empty budget's create).</summary>
    public async Task<string> BudgetAsync()
    {
        var budgets = Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(CancellationToken.None);
        await budgets.CreateBudgetAsync(CancellationToken.None);
        return budgets.SelectedBudget.Id;
    }

    /// <summary>An expense item planned at 300 in the budget's first expense group.</summary>
    public async Task<BudgetItemContract> AddItemAsync(string budgetId, string label)
    {
        var budgets = Get<IBudgetClient>();
        var budget = (await budgets.GetBudgetAsync(budgetId, new CorrelationVector(), CancellationToken.None)).Data;
        var group = budget.Groups.First(g => g.Type == BudgetItemType.Expense);
        return (await budgets.CreateBudgetItemAsync(budgetId,
            new BudgetItemContract { GroupId = group.Id, Label = label, Type = BudgetItemType.Expense, PlannedAmount = 300m },
            new CorrelationVector(), CancellationToken.None)).Data;
    }

    /// <summary>The item as the server's budget answer now has it.</summary>
    public async Task<BudgetItemContract> ItemAsync(string budgetId, long itemId) =>
        (await Get<IBudgetClient>().GetBudgetAsync(budgetId, new CorrelationVector(), CancellationToken.None)).Data
            .Groups.SelectMany(g => g.Items).Single(i => i.Id == itemId);
}
