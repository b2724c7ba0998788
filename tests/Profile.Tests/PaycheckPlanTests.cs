using EveryDollar.Common;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.PaycheckPlanning;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Domains.Shared.Services;
using EveryDollar.Shared.Allocations;
using EveryDollar.Shared.DebtSnowball;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using BudgetItemType = Lorrivik.SelsaRa.Budget.Client.Contracts.BudgetItemType;

namespace Profile.Tests;

/// <summary>
/// The paycheck plan of a premium account that shows paycheck planning: a paycheck and an expense
/// scheduled on it become rows of the plan page's view model. Built once the budget domain is in
/// 005's build (see the project file).
/// </summary>
public class PaycheckPlanTests
{
    [Fact]
    public async Task ScheduledItemsMakeThePaycheckPlan()
    {
        await using var app = await ProfileApp.StartAsync(services =>
        {
            services.AddSingleton(Substitute.For<IErrorHandler>());
            services.AddSingleton<IDateTimeProvider, DateTimeProvider>();
            services.AddSingleton(TimeProvider.System);
            services.AddAllocations();
            services.AddDebtSnowball();
            services.AddBudget();
            services.AddPaycheckPlanning();
        });
        await ProfileTests.BuyWithAPaidStoreAsync(app);
        await app.Get<ISettingsRepository>().SetPaycheckPlanningVisibleAsync(true, CancellationToken.None);
        var budgets = app.Get<IBudgetClient>();
        var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        var budget = (await budgets.CreateBudgetAsync(month, new CorrelationVector(), CancellationToken.None)).Data!;
        foreach (var (type, label, amount) in new[] { (BudgetItemType.Income, "Paycheck", 2000m), (BudgetItemType.Expense, "Rent", 1200m) })
        {
            var group = budget.Groups.First(g => g.Type == type);
            var item = (await budgets.CreateBudgetItemAsync(budget.Id,
                new BudgetItemContract { GroupId = group.Id, Label = label, Type = type, PlannedAmount = amount },
                new CorrelationVector(), CancellationToken.None)).Data!;
            await budgets.UpsertBudgetItemFillScheduleAsync(budget.Id, item.Id,
                new FillScheduleContract { BudgetId = budget.Id, BudgetItemId = item.Id, Interval = "monthly", Rates = [new FillRateContract { Value = 1 }] },
                new CorrelationVector(), CancellationToken.None);
        }

        await app.Get<IBudgetsModel>().GetBudgetsAsync(CancellationToken.None);
        var plan = app.Create<PaycheckPlanningViewModel>();
        await plan.ReloadPaycheckPlanAsync();

        Assert.Contains(plan.FillPlans, row => row is IncomeFillPlanViewModel { Label: "Paycheck" });
        Assert.Contains(plan.FillPlans, row => row is ExpenseFillPlanViewModel { Label: "Rent" });
    }
}
