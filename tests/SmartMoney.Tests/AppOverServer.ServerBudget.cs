using Microsoft.Extensions.DependencyInjection;
using Server.Areas.BudgetService;

namespace Tests.Shared;

/// <summary>The budget that the Smart Money tests start from.</summary>
public sealed partial class AppOverServer
{
    /// <summary>This month's budget on the server, with the given planned expenses.</summary>
    public void CreateBudget(params (string Label, decimal Planned)[] expenses)
    {
        var budgets = Server.Services.GetRequiredService<BudgetStore>();
        var budget = (Budget)budgets.Create(Account.UserId, DateTime.UtcNow);
        var group = budget.Groups.First(g => g.Type == "expense");
        foreach (var (label, planned) in expenses)
        {
            budgets.AddItem(Account.UserId, budget.Id, new Item { Label = label, AmountBudgeted = planned, BudgetGroupId = group.Id, Type = "expense" });
        }
    }
}
