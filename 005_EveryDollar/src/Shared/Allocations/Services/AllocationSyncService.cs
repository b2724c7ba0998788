using EveryDollar.Common;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Shared.Allocations.Services;

/// <inheritdoc cref="IAllocationSyncService" />
public class AllocationSyncService : IAllocationSyncService
{
    private readonly BatchObservableCollection<AllocationModel> allocations = new();

    public event EventHandler<BudgetItemDeletedArgs> BudgetItemDeleted;
    public event EventHandler AllocationsUpdated;
    public event EventHandler<EventArgs>? TransactionsAllocationsOutOfSync;
    public event EventHandler<CreateTransactionEventArgs> CreateTransactionRequested;

    public IReadOnlyObservableCollection<AllocationModel> Allocations => allocations;

    public void ReSyncAllocations() => TransactionsAllocationsOutOfSync?.Invoke(this, EventArgs.Empty);

    public void RemoveAllocationsByBudgetItem(string budgetItemId)
    {
        var removed = Replace(a => a.BudgetItemId == budgetItemId, Array.Empty<AllocationModel>());
        BudgetItemDeleted?.Invoke(this, new BudgetItemDeletedArgs(removed.Select(a => a.TransactionId).ToHashSet()));
    }

    public void RemoveAllocationsByTransactions(IEnumerable<string> transactionsIds)
    {
        var ids = transactionsIds.ToHashSet();
        Replace(a => ids.Contains(a.TransactionId), Array.Empty<AllocationModel>());
    }

    public void UpdateBudgetItemAllocations(string budgetItemId, ICollection<AllocationModel> budgetItemAllocations) =>
        Replace(a => a.BudgetItemId == budgetItemId, budgetItemAllocations);

    public void UpdateLabelOnAllocations(string budgetItemId, string newLabel)
    {
        foreach (var allocation in allocations.Where(a => a.BudgetItemId == budgetItemId))
        {
            allocation.Label = newLabel;
        }

        AllocationsUpdated?.Invoke(this, EventArgs.Empty);
    }

    public void UpdateTransactionAllocations(string transactionId, IReadOnlyCollection<AllocationModel> newAllocations) =>
        Replace(a => a.TransactionId == transactionId, newAllocations);

    public Task RequestAllocatedTransactionCreationAsync(string budgetId, string budgetItemId, DateTime date, decimal amount, string merchant)
    {
        CreateTransactionRequested?.Invoke(this, new CreateTransactionEventArgs
        {
            BudgetId = budgetId,
            BudgetItemId = budgetItemId,
            Date = date,
            Amount = amount,
            Merchant = merchant,
            Allocations = new List<AllocationModel>
            {
                new() { BudgetId = budgetId, BudgetItemId = budgetItemId, Date = date, Amount = amount, Merchant = merchant }
            }
        });

        return Task.CompletedTask;
    }

    /// <summary>
    /// Swaps the allocations that match for the new ones, and tells listeners when anything changed.
    /// </summary>
    private List<AllocationModel> Replace(Func<AllocationModel, bool> match, IEnumerable<AllocationModel> newAllocations)
    {
        var removed = allocations.Where(match).ToList();
        var added = newAllocations.ToList();
        allocations.RemoveRange(removed);
        allocations.AddRange(added);
        if (removed.Count > 0 || added.Count > 0)
        {
            AllocationsUpdated?.Invoke(this, EventArgs.Empty);
        }

        return removed;
    }
}
