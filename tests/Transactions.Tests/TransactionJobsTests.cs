/*
 * Drives transaction features through the app's view models: adding, splitting, editing, deleting
 * and restoring, searching, bulk tracking, month switching, validation, and the bank-connect gate
 * for free users. AddAsync fills the create view model as the add screen does, saves it, and
 * returns the stored transaction from the shared transactions model. UntilAsync polls a condition
 * because the list adapter and the transactions model fill asynchronously. Budgets and items come
 * from BudgetAsync and AddItemAsync. Spending is read back as the sum of an item's allocations,
 * which is negative for money spent.
 */
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Allocations.Models;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using Tests.Shared;

namespace Transactions.Tests;

/// <summary>
/// The transaction and bank-connect jobs, through the view models the app's registrations build,
/// against the server stand-in.
/// </summary>
public class TransactionJobsTests
{
    /// <summary>What the add-transaction screen does: amount, merchant, the items picked (and their split), save.</summary>
    private static async Task<ITransactionModel> AddAsync(AppOverServer app, string merchant, decimal amount, string budgetId, params (BudgetItemContract Item, decimal Amount)[] splits)
    {
        var create = app.Get<CreateTransactionViewModel>();
        create.AbsoluteAmount = amount;
        create.Merchant = merchant;
        // One allocation is added per split. The flag passed is true only when there is more than
        // one split, as in the split test.
        create.AddAllocations(splits.Select(s => new AllocationModel { BudgetId = budgetId, BudgetItemId = s.Item.Id.ToString(), Label = s.Item.Label }), splits.Length > 1);
        // Zip pairs each allocation view model with its split in order and stops at the shorter of
        // the two. With no splits, no amounts are set and the transaction is saved untracked.
        foreach (var (allocation, split) in create.AllocationViewModels.Zip(splits))
        {
            allocation.AbsoluteAmount = split.Amount;
        }

        await create.SaveAsync(CancellationToken.None);
        // Single throws if the merchant is missing or appears more than once, so each test gives
        // its transactions distinct merchants.
        return app.Get<ITransactionsModel>().Transactions.Single(t => t.Merchant == merchant);
    }

    private static async Task UntilAsync(Func<bool> condition)
    {
        // Checks the condition every 50 ms for up to 5000 ms. It returns quietly on timeout, so
        // the caller's assertion is what reports the failure.
        for (var waited = 0; !condition() && waited < 5000; waited += 50)
        {
            await Task.Delay(50);
        }
    }

    [Fact]
    public async Task A_transaction_tracked_to_a_budget_item_is_spent_from_it()
    {
        await using var app = await AppOverServer.StartAsync();
        var budgetId = await app.BudgetAsync();
        var groceries = await app.AddItemAsync(budgetId, "Groceries");

        await AddAsync(app, "Grocer", 12.50m, budgetId, (groceries, 12.50m));

        // Remaining is planned (300) plus the item's (negative) allocations.
        var item = await app.ItemAsync(budgetId, groceries.Id);
        // The item planned at 300, after one allocation of −12.50, leaves 300 + (−12.50) = 287.50.
        Assert.Equal(287.50m, item.PlannedAmount + item.Allocations.Sum(a => a.Amount));
    }

    [Fact]
    public async Task A_split_transaction_is_spent_from_each_item_by_its_part()
    {
        await using var app = await AppOverServer.StartAsync();
        var budgetId = await app.BudgetAsync();
        var groceries = await app.AddItemAsync(budgetId, "Groceries");
        var household = await app.AddItemAsync(budgetId, "Household");

        await AddAsync(app, "Superstore", 20m, budgetId, (groceries, 15m), (household, 5m));

        // Of the 20 spent, Groceries takes 15 and Household takes 5, each as a negative allocation
        // on its own item.
        Assert.Equal(-15m, (await app.ItemAsync(budgetId, groceries.Id)).Allocations.Sum(a => a.Amount));
        Assert.Equal(-5m, (await app.ItemAsync(budgetId, household.Id)).Allocations.Sum(a => a.Amount));
    }

    [Fact]
    public async Task An_edited_transaction_is_deleted_then_restored_from_the_deleted_list()
    {
        await using var app = await AppOverServer.StartAsync();
        var budgetId = await app.BudgetAsync();
        var coffee = await app.AddItemAsync(budgetId, "Coffee");
        var transaction = await AddAsync(app, "Cafe", 4m, budgetId, (coffee, 4m));
        var transactions = app.Get<ITransactionsModel>();

        // As the edit page builds it for a transaction in the list.
        var edit = new EditTransactionViewModel(transaction, transactions, app.Get<ITransactionSuggestionService>(), app.Get<IAppFeatures>(), app.Get<TimeProvider>());
        edit.Merchant = "Corner Cafe";
        await edit.SaveAsync(CancellationToken.None);
        Assert.Equal("Corner Cafe", (await app.Get<ITransactionRepository>().GetTransactionAsync(transaction.Id, CancellationToken.None)).Data!.Merchant);

        await edit.DeleteAsync(CancellationToken.None);
        Assert.DoesNotContain(transactions.Transactions, t => t.Id == transaction.Id);

        // The deleted transactions are fetched first so the deleted-list view model has groups to
        // show.
        await transactions.GetDeletedTransactionsAsync(CancellationToken.None);
        var deleted = app.Get<DeletedTransactionsViewModel>();
        // Multi-select is turned on before the cells are ticked, as the screen requires before
        // selection.
        deleted.ToggleMultiSelectCommand.Execute(null);
        foreach (var cell in deleted.GroupedDeletedTransactions.SelectMany(g => g))
        {
            cell.IsSelected = true;
        }

        await deleted.RestoreMultipleTransactionsAsync(CancellationToken.None);
        Assert.Contains(transactions.Transactions, t => t.Id == transaction.Id && t.Merchant == "Corner Cafe");
    }

    [Fact]
    public async Task Searching_the_list_shows_only_the_matching_transactions()
    {
        await using var app = await AppOverServer.StartAsync();
        var budgetId = await app.BudgetAsync();
        var item = await app.AddItemAsync(budgetId, "Misc");
        await AddAsync(app, "Coffee Shop", 3m, budgetId, (item, 3m));
        await AddAsync(app, "Hardware Store", 30m, budgetId, (item, 30m));
        var list = app.Get<TransactionsViewModel>();
        // The adapter fills asynchronously, so the test waits for both rows before searching.
        await UntilAsync(() => list.Adapter.GetTransactions().Count() == 2);

        // The lower-case term must match Coffee Shop, so the search ignores case; the filter
        // applies asynchronously, hence the wait after it.
        list.SearchTerm = "coffee";

        await UntilAsync(() => list.Adapter.GetTransactions().Count() == 1);
        Assert.Equal("Coffee Shop", Assert.Single(list.Adapter.GetTransactions()).Merchant);
    }

    [Fact]
    public async Task Several_selected_transactions_are_tracked_to_one_item_at_once()
    {
        await using var app = await AppOverServer.StartAsync();
        var budgetId = await app.BudgetAsync();
        var household = await app.AddItemAsync(budgetId, "Household");
        // Both transactions are saved with no allocations, so they start untracked.
        await AddAsync(app, "Hardware Store", 30m, budgetId);
        await AddAsync(app, "Paint Shop", 12m, budgetId);
        var list = app.Get<TransactionsViewModel>();
        await UntilAsync(() => list.Adapter.GetTransactions().Count() == 2);

        // Select, tick both, Track, pick the item (TransactionsPage's SelectedIds).
        list.ToggleMultiSelectCommand.Execute(null);
        foreach (var cell in list.Adapter.GetTransactions())
        {
            cell.IsSelected = true;
        }

        await list.TrackMultipleTransactionsAsync(budgetId, household.Id.ToString(), CancellationToken.None);

        // Both transactions land on Household: −30 + −12 = −42.
        Assert.Equal(-42m, (await app.ItemAsync(budgetId, household.Id)).Allocations.Sum(a => a.Amount));
        // Tracking the selection also leaves multi-select mode.
        Assert.False(list.IsMultiSelectEnabled);
    }

    [Fact]
    public async Task A_transaction_added_to_a_month_on_screen_joins_its_rows_on_the_main_thread()
    {
        await using var app = await AppOverServer.StartAsync();
        var transactions = app.Get<ITransactionsModel>();
        var loaded = new TaskCompletionSource();
        // The handler uses TrySetResult because the Transactions property can change more than
        // once, and a second SetResult would throw.
        transactions.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ITransactionsModel.Transactions))
            {
                loaded.TrySetResult();
            }
        };
        var list = app.Get<TransactionsViewModel>();
        // The budget month chosen as the list is built starts the list's first load; it ends
        // before the sync brings more, as it does when the app starts.
        await loaded.Task.WaitAsync(TimeSpan.FromSeconds(5));
        // The first transaction creates the month's row group; the handler below is attached only
        // once that group exists.
        await transactions.CreateTransactionAsync(new Transaction { Amount = -5m, Date = DateTime.Today, Merchant = "Deli" }, CancellationToken.None);
        await UntilAsync(() => list.Adapter.GetTransactions().Count() == 1);
        var rowsChangedOffMainThread = false;
        // Single requires exactly one group. The |= keeps the flag true once any change has
        // happened off the main thread.
        Assert.Single(list.Transactions).CollectionChanged += (_, _) => rowsChangedOffMainThread |= !MainThread.IsMainThread;

        // A sync brings another record of the same month; the phone's list may only change on the
        // main thread.
        await transactions.CreateTransactionAsync(new Transaction { Amount = -7m, Date = DateTime.Today, Merchant = "Diner" }, CancellationToken.None);

        await UntilAsync(() => list.Adapter.GetTransactions().Count() == 2);
        // Asserts the count again because UntilAsync does not fail on timeout.
        Assert.Equal(2, list.Adapter.GetTransactions().Count());
        Assert.False(rowsChangedOffMainThread);
    }

    [Fact]
    public async Task A_month_picked_while_the_list_refreshes_is_the_one_shown()
    {
        await using var app = await AppOverServer.StartAsync();
        var budgets = app.Get<IBudgetsModel>();
        await app.BudgetAsync();
        var thisMonth = budgets.SelectedBudgetMonth;
        // The transaction is created directly in the repository, dated in the selected month.
        await app.Get<ITransactionRepository>().CreateTransactionAsync(new Transaction { Amount = -8m, Date = thisMonth, Merchant = "Bakery" }, CancellationToken.None);
        var transactions = app.Get<ITransactionsModel>();

        // A year back, then this month again before the first month's list has come.
        budgets.SelectedBudgetMonth = thisMonth.AddYears(-1);
        budgets.SelectedBudgetMonth = thisMonth;

        await UntilAsync(() => transactions.Transactions.Any(t => t.Merchant == "Bakery"));
        Assert.Contains(transactions.Transactions, t => t.Merchant == "Bakery");
    }

    [Fact]
    public async Task A_zero_amount_is_refused_and_an_empty_merchant_is_not()
    {
        await using var app = await AppOverServer.StartAsync();
        var create = app.Get<CreateTransactionViewModel>();

        // The Save button is disabled while the view model has errors.
        create.AbsoluteAmount = 0m;
        // A zero amount puts the view model in error, which disables Save.
        Assert.True(create.HasErrors);

        create.AbsoluteAmount = 5m;
        // An empty merchant on its own does not count as an error once the amount is non-zero.
        create.Merchant = string.Empty;
        Assert.False(create.HasErrors);
    }

    [Fact]
    public async Task For_a_free_user_bank_connect_shows_the_upgrade_path()
    {
        await using var app = await AppOverServer.StartAsync();
        // The user's data is loaded first, so the checks below are made against a loaded account.
        await app.Get<IUserModel>().LoadDataAsync(CancellationToken.None);

        // EmptyAccountsView shows the premium tag and opens the upgrade primer instead of the bank list.
        Assert.False(app.Get<EmptyAccountsViewModel>().IsBankConnectEnabled);
        // The accounts view model also reports no bank connect for this user.
        Assert.False(app.Get<AccountsViewModel>().HasBankConnect);
    }
}
