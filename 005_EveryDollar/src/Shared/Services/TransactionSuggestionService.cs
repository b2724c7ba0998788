/*
 * Maps each normalized merchant name to the budget item label most often used for it, then turns
 * that map into suggestions against the selected budget. A local copy of the transactions lets
 * per-transaction handlers be attached and detached as the collection changes. Any collection
 * change, allocation change, merchant edit or budget allocation update rebuilds the whole map and
 * raises SuggestionsInvalidated.
 */
using System.ComponentModel;
using System.Collections.Specialized;

using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Common.Budget;
using EveryDollar.Domains.Transactions.Services;

namespace EveryDollar.Shared.Services;

public class TransactionSuggestionService : ITransactionSuggestionService
{
    #region Dependencies

    private readonly IBudgetsModel budgetsModel;
    private readonly ITransactionsModel transactionsModel;
    #endregion

    #region Events
    public event EventHandler? SuggestionsInvalidated;
    #endregion

    #region State

    /// <summary>
    /// Mirror of the model's transactions, used only to track which items have handlers attached so
    /// each can be unsubscribed later.
    /// </summary>
    private readonly List<ITransactionModel> transactions;
    /// <summary>
    /// Maps merchant to budget item label, with both keys and values lower-cased and trimmed.
    /// </summary>
    private readonly Dictionary<string, string> suggestions = [];
    #endregion

    #region Event Handlers

    private void OnTransactionsCollectionChanged(
        object? sender,
        NotifyCollectionChangedEventArgs e)
    {
        // A reset carries no item lists, so every old handler is detached and the mirror is
        // reloaded from the model before the handlers are reattached.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            foreach (var transaction in transactions)
                UnsubscribeToTransactionsEvents(transaction);

            transactions.Clear();
            transactions
                .AddRange(transactionsModel.Transactions);

            foreach (var transaction in transactions)
                SubscribeToTransactionsEvents(transaction);
        }

        if (e.NewItems != null)
        {
            foreach (ITransactionModel? transaction in e.NewItems)
            {
                transactions.Add(transaction!);
                SubscribeToTransactionsEvents(transaction!);
            }
        }

        if (e.OldItems != null)
        {
            foreach (ITransactionModel? transaction in e.OldItems)
            {
                transactions.Remove(transaction!);
                UnsubscribeToTransactionsEvents(transaction!);
            }
        }

        // The map is rebuilt after every collection change, even when both item lists are empty.
        CreateSuggestions();
    }

    private void OnTransactionAllocationsChanged(object? sender, EventArgs e)
        => CreateSuggestions();

    private void OnTransactionsPropertiesChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other property edits do not affect grouping, so they skip the rebuild.
        if (e.PropertyName == nameof(ITransactionModel.Merchant))
            CreateSuggestions();
    }

    private void OnSuggestionInvalidated(object? sender, EventArgs e)
        => CreateSuggestions();

    #endregion

    #region Public Methods

    public Suggestion? GetSuggestion(string? merchant)
    {
        // The merchant is normalized the same way as the map keys, while the original string is
        // passed into the result unchanged.
        string? formattedMerchant = merchant?.ToLower().Trim();
        if (string.IsNullOrEmpty(formattedMerchant)
            || !suggestions.TryGetValue(formattedMerchant, out string? budgetItemName))
            return null;

        IBudgetModel selectedBudget = budgetsModel.SelectedBudget;
        // Matching is by normalized label within the selected budget only, so a label learned from
        // transactions yields null if that budget has no such item.
        IBudgetItemModel? budgetItem = selectedBudget.BudgetItems.OfType<IBudgetItemModel>()
            .FirstOrDefault(bi => budgetItemName == bi.Label.ToLower().Trim());

        if (budgetItem is null || selectedBudget.Id is null)
            return null;

        return new(selectedBudget.Id, budgetItem.Id, budgetItem.Label, merchant);
    }

    #endregion

    #region Utility Methods

    public TransactionSuggestionService(
        IBudgetsModel budgetsModel,
        ITransactionsModel transactionsModel)
    {
        this.budgetsModel = budgetsModel;
        this.transactionsModel = transactionsModel;

        // Copying and subscribing happen inside one read-lock scope, and the first build runs
        // after the lock is released.
        using (this.transactionsModel.Transactions.GetReadLock())
        {
            transactions = [.. this.transactionsModel.Transactions];

            this.transactionsModel.Transactions.CollectionChanged += OnTransactionsCollectionChanged;
            this.budgetsModel.AllocationsUpdated += OnSuggestionInvalidated;

            foreach (var transaction in transactions)
                SubscribeToTransactionsEvents(transaction);
        }

        CreateSuggestions();
    }

    private void CreateSuggestions()
    {
        suggestions.Clear();

        // Reads the model's collection rather than the local mirror. Only single-allocation
        // transactions count, grouped by normalized merchant, with blank merchants dropped.
        var groupedTransactions = transactionsModel.Transactions
            .Select(t => t)
            .ToList()
            .Where(t => t.Allocations.Count == 1)
            .GroupBy(t => t.Merchant?.ToLower().Trim())
            .Where(g => !string.IsNullOrEmpty(g.Key));

        foreach (var group in groupedTransactions)
        {
            // Example: three single-allocation "Corner Cafe " transactions labelled Groceries,
            // groceries and Dining give "groceries" (2) over "dining" (1). On a tie, the label
            // seen first wins because the ordering is stable.
            var mostFrequentBudgetItemAlloc = group
                .SelectMany(t => t.Allocations)
                .GroupBy(a => a.Label?.ToLower().Trim())
                .Where(g => !string.IsNullOrEmpty(g.Key))
                .OrderByDescending(g => g.Count())
                .FirstOrDefault();

            // Blank labels were filtered out, so a merchant whose labels are all blank gets no
            // entry.
            if (mostFrequentBudgetItemAlloc?.Key is not null)
                suggestions.Add(group.Key!, mostFrequentBudgetItemAlloc.Key);
        }

        SuggestionsInvalidated?.Invoke(this, EventArgs.Empty);
    }

    private void SubscribeToTransactionsEvents(ITransactionModel transactionModel)
    {
        transactionModel.AllocationsChanged += OnTransactionAllocationsChanged;
        transactionModel.PropertyChanged += OnTransactionsPropertiesChanged;
    }

    private void UnsubscribeToTransactionsEvents(ITransactionModel transactionModel)
    {
        transactionModel.AllocationsChanged -= OnTransactionAllocationsChanged;
        transactionModel.PropertyChanged -= OnTransactionsPropertiesChanged;
    }

    #endregion
}
