using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.PaycheckPlanning.Models;
using EveryDollar.Domains.PaycheckPlanning.Pages;
using EveryDollar.Domains.PaycheckPlanning.Pages.Templates;
using EveryDollar.Domains.PaycheckPlanning.Services;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using Lorrivik.SelsaRa.Budget.Client.Clients;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Lorrivik.SelsaRa.Budget.Client.Contracts.FillSchedule;
using Microsoft.CorrelationVector;
using BudgetItemType = Lorrivik.SelsaRa.Budget.Client.Contracts.BudgetItemType;
using Tests.Shared;

namespace Profile.Tests;

/// <summary>
/// The paycheck plan of a premium account that shows paycheck planning: a paycheck and an expense
/// scheduled on it become rows of the plan page.
/// </summary>
public class PaycheckPlanTests
{
    [Fact]
    public async Task ScheduledItemsMakeThePaycheckPlan()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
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
        // The page as the budget's plan card opens it, on the main thread; its rows are made from their templates as the plan arrives.
        var main = (IDispatcher)DispatcherProvider.Current;
        var page = await main.DispatchAsync(() => new PaycheckPlanningPage());
        var plan = (PaycheckPlanningViewModel)page.BindingContext;
        await main.DispatchAsync(() => plan.ReloadPaycheckPlanAsync());
        // A reload while the plan model's first load runs is dropped; that load's end updates the rows, made on the main thread.
        for (var waited = 0; !page.GetVisualTreeDescendants().OfType<IncomeFillPlanCellTemplate>().Any() && waited < 5000; waited += 50)
        {
            await Task.Delay(50);
        }

        var rows = page.GetVisualTreeDescendants();
        Assert.Contains(rows, row => row is IncomeFillPlanCellTemplate { BindingContext: IncomeFillPlanViewModel { Label: "Paycheck" } });
        Assert.Contains(rows, row => row is ExpenseFillPlanCellTemplate { BindingContext: ExpenseFillPlanViewModel { Label: "Rent" } });
    }

    [Fact]
    public async Task APlanLoadThatThrowsLetsTheNextRefreshLoad()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        await app.Get<ISettingsRepository>().SetPaycheckPlanningVisibleAsync(true, CancellationToken.None);
        await ScheduleIncomeAsync(app.Get<IBudgetClient>(), new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), "Paycheck");
        await app.Get<IBudgetsModel>().GetBudgetsAsync(CancellationToken.None);

        // The first load's call throws (the model logs it); the next refresh loads the plan.
        using var plan = new PlanModel(app.Get<IBudgetsModel>(), new ThrowsOnce(app.Get<IFillScheduleRepository>()), app.Get<IAppFeatures>());
        await plan.InitializationTask;
        await plan.RefreshFillPlansAsync(CancellationToken.None);

        Assert.Contains(plan.FillPlans, fillPlan => fillPlan.BudgetItemLabel == "Paycheck");
    }

    [Fact]
    public async Task SwitchingMonthsWhileThePlanLoadsShowsTheNewMonthsPlan()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        await app.Get<ISettingsRepository>().SetPaycheckPlanningVisibleAsync(true, CancellationToken.None);
        var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        await ScheduleIncomeAsync(app.Get<IBudgetClient>(), month, "Paycheck");
        await ScheduleIncomeAsync(app.Get<IBudgetClient>(), month.AddMonths(1), "Bonus");
        var budgets = app.Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(CancellationToken.None);
        var plan = app.Get<IPlanModel>();
        await plan.InitializationTask!;

        // On the main thread, the user picks next month while this month's plan loads.
        await ((IDispatcher)DispatcherProvider.Current).DispatchAsync(() =>
        {
            var loading = plan.RefreshFillPlansAsync(CancellationToken.None);
            budgets.SelectedBudgetMonth = month.AddMonths(1);
            return loading;
        });

        Assert.Equal(["Bonus"], plan.FillPlans.Select(fillPlan => fillPlan.BudgetItemLabel));
    }

    /// <summary>A budget for the month with one income item, filled once a month.</summary>
    private static async Task ScheduleIncomeAsync(IBudgetClient budgets, DateTime month, string label)
    {
        var budget = (await budgets.CreateBudgetAsync(month, new CorrelationVector(), CancellationToken.None)).Data!;
        var group = budget.Groups.First(g => g.Type == BudgetItemType.Income);
        var item = (await budgets.CreateBudgetItemAsync(budget.Id,
            new BudgetItemContract { GroupId = group.Id, Label = label, Type = BudgetItemType.Income, PlannedAmount = 2000m },
            new CorrelationVector(), CancellationToken.None)).Data!;
        await budgets.UpsertBudgetItemFillScheduleAsync(budget.Id, item.Id,
            new FillScheduleContract { BudgetId = budget.Id, BudgetItemId = item.Id, Interval = "monthly", Rates = [new FillRateContract { Value = 1 }] },
            new CorrelationVector(), CancellationToken.None);
    }

    /// <summary>The app's plan repository, whose first call throws.</summary>
    private sealed class ThrowsOnce(IFillScheduleRepository repository) : IFillScheduleRepository
    {
        private bool thrown;

        public Task<RepositoryResult<IEnumerable<FillPlanModel>>> GetPaycheckPlan(DateTime startDate, DateTime endDate, CancellationToken cancellationToken)
        {
            if (thrown)
            {
                return repository.GetPaycheckPlan(startDate, endDate, cancellationToken);
            }

            thrown = true;
            return Task.FromException<RepositoryResult<IEnumerable<FillPlanModel>>>(new HttpRequestException("Network is unreachable"));
        }
    }
}
