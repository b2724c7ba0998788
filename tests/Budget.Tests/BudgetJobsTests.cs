/*
 * Drives the budget tab's jobs end to end. Each test starts a fresh app over the test server with
 * AppOverServer.StartAsync, acts through the same view models and models the pages bind, and
 * asserts on the state they expose. StartBudgetAsync loads the budget list and runs the create
 * command for the selected month. AddItemAsync adds an item through a group footer and finds it
 * again by label, so tests call StartBudgetAsync before adding items. Some tests run
 * PaidPurchase.BuyAsync before starting the budget. Tests that build controls or pages create them
 * through the dispatcher.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Domains.Shared.Services;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.Transactions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Tests.Shared;

namespace Budget.Tests;

/// <summary>
/// The budget tab's jobs, through the view models the pages bind, against the server stand-in.
/// </summary>
public class BudgetJobsTests
{
    /// <summary>
    /// Shorthand for the token passed to model calls; no test here cancels any call.
    /// </summary>
    private static readonly CancellationToken None = CancellationToken.None;

    /// <summary>Opens the budget tab on the current month and starts its budget.</summary>
    private static async Task<IBudgetModel> StartBudgetAsync(AppOverServer app)
    {
        var budgets = app.Get<IBudgetsModel>();
        // Loads the budget list before creating, as the first test also does before reading
        // IsEmptyMonth.
        await budgets.GetBudgetsAsync(None);
        await app.Get<CreateBudgetViewModel>().CreateBudgetForSelectedMonthCommand.ExecuteAsync(null);
        // Returns the model of the month just created; callers keep this reference, so a later
        // month switch does not change which budget they hold.
        return budgets.SelectedBudget;
    }

    /// <summary>
    /// TFooter picks the group: the first footer of that type in BudgetItems receives the new item,
    /// so the income footer adds income and the expense footer adds expenses.
    /// </summary>
    private static async Task<IBudgetItemModel> AddItemAsync<TFooter>(IBudgetModel budget, string label, decimal amount)
        where TFooter : BudgetGroupFooterModelBase
    {
        await budget.BudgetItems.OfType<TFooter>().First().CreateBudgetItemAsync(label, amount, None);
        // Reads the item back from the budget's list by label; Single throws if the label is
        // missing or appears twice, so labels must be unique within one budget.
        return budget.BudgetItems.OfType<IBudgetItemModel>().Single(i => i.Label == label);
    }

    [Fact]
    public async Task StartingABudgetCreatesThisMonthAndNextMonthCopiesIt()
    {
        await using var app = await AppOverServer.StartAsync();
        var createBudget = app.Get<CreateBudgetViewModel>();
        var budgets = app.Get<IBudgetsModel>();
        await budgets.GetBudgetsAsync(None);
        // Before any budget exists, the selected month reads as empty.
        Assert.True(createBudget.IsEmptyMonth);

        await createBudget.CreateBudgetForSelectedMonthCommand.ExecuteAsync(null);
        await AddItemAsync<ExpenseBudgetGroupFooterModel>(budgets.SelectedBudget, "Rent", 1200m);
        // Moving one month on gives a month with no budget yet, so IsEmptyMonth turns true again.
        budgets.SelectedBudgetMonth = budgets.SelectedBudgetMonth.AddMonths(1);
        Assert.True(createBudget.IsEmptyMonth);
        // Rent is never added to the new month, so finding it after this create shows that the
        // earlier month's items were copied.
        await createBudget.CreateBudgetForSelectedMonthCommand.ExecuteAsync(null);

        Assert.False(createBudget.IsEmptyMonth);
        Assert.Contains(budgets.SelectedBudget.BudgetItems.OfType<IBudgetItemModel>(), i => i.Label == "Rent" && i.PlannedAmount == 1200m);
    }

    [Fact]
    public async Task TheCountOfConsecutiveBudgetsReadBeforeTheyLoadFollowsThem()
    {
        await using var app = await AppOverServer.StartAsync();
        await StartBudgetAsync(app);
        // A second BudgetsModel, made fresh and not yet loaded, so its count starts at 0 even
        // though a budget exists on the server.
        var budgets = app.Create<BudgetsModel>();
        Assert.Equal(0u, budgets.CountOfConsecutiveBudgets);

        // After loading, it sees the one budget started above, and the count becomes 1.
        await budgets.GetBudgetsAsync(None);

        Assert.Equal(1u, budgets.CountOfConsecutiveBudgets);
    }

    [Fact]
    public async Task PlannedAmountsChangeWhatIsLeftToBudget()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);

        await AddItemAsync<IncomeBudgetGroupFooterModel>(budget, "Paycheck", 5000m);
        var rent = await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Rent", 1200m);
        // Left to budget is income minus planned expenses: 5000 - 1200 = 3800.
        Assert.Equal(3800m, budget.TotalLeftToBudget);

        // Raising Rent's plan to 1500 leaves 5000 - 1500 = 3500, with no refresh call in between.
        await rent.SavePlannedAmountAsync(1500m, None);
        Assert.Equal(3500m, budget.TotalLeftToBudget);
    }

    [Fact]
    public async Task TheHeaderShowsTheTotalsOfTheMonthSwitchedTo()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        await AddItemAsync<IncomeBudgetGroupFooterModel>(budget, "Paycheck", 5000m);
        var header = app.Get<BudgetHeaderViewModel>();
        // What the header's label shows: it reads the total again whenever the total is announced.
        var shown = header.TotalAmountFormatted;
        // The handler copies the text only when TotalAmountFormatted itself is announced, so shown
        // changes only if the header raises that property.
        header.PropertyChanged += (_, e) => shown = e.PropertyName == nameof(header.TotalAmountFormatted) ? header.TotalAmountFormatted : shown;
        Assert.Equal("$5,000.00", shown);

        var budgets = app.Get<IBudgetsModel>();
        // The next month has no budget started; the header must announce its total for shown to
        // change.
        budgets.SelectedBudgetMonth = budgets.SelectedBudgetMonth.AddMonths(1);

        // The new month has no income, so the total formats as $0.00.
        Assert.Equal("$0.00", shown);
    }

    [Fact]
    public async Task AnItemIsRenamedReorderedFavoritedAndDeleted()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        var rent = await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Rent", 1200m);
        var water = await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Water", 40m);
        var phone = await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Phone", 60m);

        await rent.SaveLabelAsync("Mortgage", None);
        // With -1, Water ends up ahead of Mortgage in the group's sort order, as the final assert
        // checks.
        await budget.ReorderBudgetItemAsync(water.Id, -1, None);
        await app.Get<BudgetsViewModel>().UpdateFavoritesAsync(water.Id, None);
        await budget.DeleteBudgetItemByIdAsync(phone.Id, None);
        // Reloads the budget before the items are read, so the asserts see the reloaded items.
        await budget.RefreshAsync(None);

        // Only items in Water's group, sorted by SortOrder; Phone was deleted, so two remain.
        var items = budget.BudgetItems.OfType<IBudgetItemModel>().Where(i => i.GroupId == water.GroupId).OrderBy(i => i.SortOrder).ToList();
        Assert.Equal(["Water", "Mortgage"], items.Select(i => i.Label));
        Assert.Equal([true, false], items.Select(i => i.IsFavorite));
    }

    [Fact]
    public async Task ADueDateWithAReminderIsSetFromItsPage()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        var budget = await StartBudgetAsync(app);
        var rent = (IDueDateBudgetItemModel)await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Rent", 1200m);
        // Setting BudgetItemId ties the page to Rent; its view model is then taken from
        // BindingContext.
        var page = new BudgetItemDueDateDetailsPage { BudgetItemId = rent.Id };
        var viewModel = (BudgetItemDueDateDetailsPageViewModel)page.BindingContext;

        // Four days into the budget month; the first assert reads the same value back from the
        // item.
        viewModel.PickerDate = rent.BudgetMonth.AddDays(4);
        viewModel.IsDueDateRecurringMonthly = true;
        // The phone's user allowed notifications, so the switch stays on.
        page.FindByName<Switch>("RemindMeToggle").IsToggled = true;
        // Saving writes the date, the monthly repeat and the reminder onto the item model that the
        // asserts read.
        await viewModel.SaveDueDateAsync();

        Assert.Equal(rent.BudgetMonth.AddDays(4), rent.DueDate);
        Assert.True(rent.IsRecurring);
        Assert.True(rent.IsReminding);
    }

    [Fact]
    public async Task ARenamedItemKeepsItsDueDateReminder()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        var rent = (IDueDateBudgetItemModel)await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Rent", 1200m);
        var water = (IDueDateBudgetItemModel)await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Water", 40m);
        // Only the third argument differs between the two saves, and it matches the IsReminding
        // asserted below: true for Rent, false for Water.
        await rent.SaveDueDateAsync(rent.BudgetMonth.AddDays(4), false, true, None);
        await water.SaveDueDateAsync(water.BudgetMonth.AddDays(9), false, false, None);

        // The renames come after the due dates, so each item's reminder flag must survive its
        // rename.
        await rent.SaveLabelAsync("Mortgage", None);
        await water.SaveLabelAsync("Utilities", None);

        Assert.Equal((true, false), (rent.IsReminding, water.IsReminding));
    }

    [Fact]
    public async Task AReminderSetAfterEightPmForADateWeeksAheadComesThreeDaysBeforeIt()
    {
        await using var app = await AppOverServer.StartAsync();
        // The clock is fixed at 21:00, after the eight o'clock hour in the test's name.
        var evening = new DateTime(2026, 12, 13, 21, 0, 0);
        var notifications = new ScheduleNotifications();
        // The service reads time only from the fixed clock and schedules into a local
        // ScheduleNotifications, whose Scheduled map the assert reads.
        var reminders = new ScheduleReminderService(new FixedClock(evening), notifications, app.Get<ILocalDataService>());

        await reminders.ScheduleAndSaveReminderAsync(new DateTime(2027, 1, 10), "budget-1", "Rent", false);

        // Expected time is three days before the due day at 20:00; Single also checks that exactly
        // one notification was scheduled.
        Assert.Equal(new DateTime(2027, 1, 7, 20, 0, 0), notifications.Scheduled.Values.Single().ScheduledTime);
    }

    /// <summary>
    /// Gives the reminder service a fixed now; Today is the same moment with its time of day cut
    /// off.
    /// </summary>
    private sealed class FixedClock(DateTime now) : IDateTimeProvider
    {
        public DateTime Now() => now;

        public DateTime Today() => now.Date;
    }

    [Fact]
    public async Task AFillScheduleSplitsThePlannedAmountOverItsDates()
    {
        await using var app = await AppOverServer.StartAsync();
        await PaidPurchase.BuyAsync(app.Services, app.Server);
        var budget = await StartBudgetAsync(app);
        var food = await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Groceries", 600m);
        // Built directly over the item and its budget rather than taken from the app's services.
        var schedule = new BudgetItemEditFillScheduleViewModel(food, budget);

        // Drops any dates the view model starts with, so only the two added below count.
        schedule.Dates.Clear();
        schedule.Dates.Add(food.BudgetMonth);
        schedule.Dates.Add(food.BudgetMonth.AddDays(14));
        // 600 split over two dates gives 300 per date.
        await schedule.SaveFillScheduleForBudgetItemAsync();

        // An expense's fills are kept as outflows.
        Assert.Equal([-300m, -300m], food.FillSchedule.FillRates.Select(r => r.Amount));
    }

    /// <summary>The fill schedule's date header, once its dates are taken away, is not moved by later changes to them.</summary>
    [Fact]
    public async Task TheDateHeaderLetsGoOfDatesItNoLongerShows()
    {
        await using var app = await AppOverServer.StartAsync();
        var dates = new System.Collections.ObjectModel.ObservableCollection<DateTime> { new(2026, 12, 1) };
        // Built through the dispatcher, holding the one-date collection until Dates is cleared
        // below.
        var header = await ((IDispatcher)DispatcherProvider.Current).DispatchAsync(() => new EveryDollar.Shared.Controls.CalendarExpander { EmptyDateText = "Select Date(s)", Dates = dates });

        // Clearing Dates must detach the header from the old collection; otherwise the add below
        // could change DateText.
        header.Dates = null;
        dates.Add(new DateTime(2026, 12, 15));

        // With no dates left, the header shows its EmptyDateText.
        Assert.Equal("Select Date(s)", header.DateText);
    }

    [Fact]
    public async Task DatesOnEveryMondayOfTheMonthReadAsWeekly()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        var food = await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Groceries", 600m);
        var schedule = new BudgetItemEditFillScheduleViewModel(food, budget);

        schedule.Dates.Clear();
        // Walks each day from BudgetMonth up to the month's day count and keeps the Mondays, which
        // gives four or five dates.
        foreach (var monday in Enumerable.Range(0, DateTime.DaysInMonth(food.BudgetMonth.Year, food.BudgetMonth.Month))
                     .Select(day => food.BudgetMonth.AddDays(day)).Where(d => d.DayOfWeek == DayOfWeek.Monday))
        {
            schedule.Dates.Add(monday);
        }

        // Read right after the adds with no save, so IntervalText must follow the Dates collection
        // as it changes.
        Assert.Equal("Weekly", schedule.IntervalText);
    }

    [Fact]
    public async Task ASnowballDebtIsAddedToTheBudget()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        // Balance below OriginalBalance, a 5% rate and the Automotive type; only Label and
        // MinimumPayment are checked on the saved item.
        using var debt = new CreateBudgetItemSnowballDebtViewModel(budget)
        {
            Label = "Car Loan", Balance = 8000m, OriginalBalance = 10000m, MinimumPayment = 250m, InterestRate = 5m, DebtType = DebtType.Automotive,
        };

        await debt.SaveSnowballDebtAsync(None);

        // Single also checks that exactly one snowball debt was added.
        var item = budget.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Single();
        Assert.Equal(("Car Loan", 250m), (item.Label, item.MinimumPayment));
        // Its details page, as a tap on the debt opens it, names the type as the type list does.
        var page = await ((IDispatcher)DispatcherProvider.Current).DispatchAsync(() => new BudgetItemSnowballDebtDetailsPage { BudgetItemId = item.Id });
        // Automotive must appear as the label text Auto somewhere in the page's visual tree.
        Assert.Contains(page.GetVisualTreeDescendants(), view => view is Label { Text: "Auto" });
    }

    [Fact]
    public async Task ADebtPlannedBelowItsRecommendedPaymentShowsTheRecommendationOffTrack()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        // The create view model is disposed right after saving; only the saved item is used
        // afterwards.
        using (var create = new CreateBudgetItemSnowballDebtViewModel(budget) { Label = "Card", Balance = 900m, OriginalBalance = 900m, MinimumPayment = 50m, DebtType = DebtType.CreditCard })
        {
            await create.SaveSnowballDebtAsync(None);
        }
        var card = budget.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Single();
        // The status view model follows this card in this budget and is disposed when the test
        // ends.
        using var status = new DebtStatusExpanderViewModel(budget, card);
        // With the plan as created, the debt reads on track and the recommendation uses
        // BlueIndigo3.
        Assert.Equal((true, RdsColors.BlueIndigo3), (status.IsOnTrack, status.RecommendedColor));

        // Planning 20, under the card's 50 minimum payment, must flip both values with no refresh
        // call.
        await card.SavePlannedAmountAsync(20m, None);

        Assert.Equal((false, RdsColors.RedViolet5), (status.IsOnTrack, status.RecommendedColor));
    }

    [Fact]
    public async Task RenamingADebtToANameInUseEndsItsLoading()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        // Rent is added first so that its name is already taken when the debt is renamed.
        await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Rent", 1200m);
        using (var create = new CreateBudgetItemSnowballDebtViewModel(budget) { Label = "Card", Balance = 900m, OriginalBalance = 900m, MinimumPayment = 50m, DebtType = DebtType.CreditCard })
        {
            await create.SaveSnowballDebtAsync(None);
        }

        // The edit view model is made from the saved card and given the taken label before saving.
        var edit = new EditBudgetItemSnowballDebtViewModel(budget.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Single()) { Label = "Rent" };

        // The server refuses the name; the page shows its sheet and stays open for another name.
        await Assert.ThrowsAnyAsync<Exception>(() => edit.SaveSnowballDebtAsync(None));
        // After the failed save, IsLoading must be back to false, or the page would stay stuck
        // loading.
        Assert.False(edit.IsLoading);
    }

    [Fact]
    public async Task ResettingAMonthsPlannedAmountsGoesThroughTheResetSheetsSteps()
    {
        await using var app = await AppOverServer.StartAsync();
        var budget = await StartBudgetAsync(app);
        await AddItemAsync<ExpenseBudgetGroupFooterModel>(budget, "Rent", 1200m);
        var reset = app.Get<IResetBudgetViewModel>();

        // Picks the first offered reset option, which starts the sheet's reset action.
        reset.SelectedResetOption = (ResetRadioButtonOption)reset.ResetOptions.First();
        // The current action task is awaited before each AdvanceAsync, so each step starts only
        // after the previous one has finished.
        await reset.ResetActionTask;
        await reset.AdvanceAsync();
        await reset.ResetActionTask;
        await reset.AdvanceAsync();

        // After two advances, the header shows the done message and the next step is Close.
        Assert.Equal(("Your budget has been reset.", ResetStep.Close), (reset.Header, reset.NextStep));
        // Rent's planned 1200 has been reset to 0.
        Assert.Equal(0m, budget.BudgetItems.OfType<IBudgetItemModel>().Single(i => i.Label == "Rent").PlannedAmount);
    }

    [Fact]
    public void ADebtWithNoNameOrANegativePaymentIsRefused()
    {
        // A null budget is enough, since this test only checks validation and never saves.
        using var debt = new CreateBudgetItemSnowballDebtViewModel(null!) { Label = "Card", Balance = 100m, MinimumPayment = -5m };
        // The payment error is read after the unfocus command, which is where the test expects the
        // -5 to be flagged.
        debt.UnfocusMinimumPaymentCommand.Execute(null);
        Assert.True(debt.MinimumPaymentHasError);

        // An empty label must produce errors for Label through the view model's error list.
        debt.Label = "";
        Assert.NotEmpty(debt.GetErrors(nameof(debt.Label)));
    }

    [Fact]
    public async Task ACoinDraggedFromTheDrawerStartsItsDragOnce()
    {
        await using var app = await AppOverServer.StartAsync();
        // The coin view is built through the dispatcher, as a page would build it.
        var coin = await ((IDispatcher)DispatcherProvider.Current).DispatchAsync(() => new CoinView());
        var starts = 0;
        // Counts every DragStarting the coin raises.
        coin.DragStarting += (_, _) => starts++;

        // The phone's drag layer starting the coin's drag, as the coin's Android handler does.
        coin.GetVisualTreeDescendants().OfType<DraggableCoin>().Single().SendDragStarting(new TransactionDragAndDropEventArgs(null!));

        // One platform start must give exactly one DragStarting, not a repeated one.
        Assert.Equal(1, starts);
    }
}
