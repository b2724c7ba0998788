using EveryDollar.Common;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Shared.Allocations.Services;

/// <summary>
/// Keeps transaction and budget-item allocations in step, and raises events so both sides can
/// update.
/// </summary>
public interface IAllocationSyncService
{
    /// <summary>
    /// Raised when a budget item goes away so the transactions can drop their allocations to it.
    /// </summary>
    event EventHandler<BudgetItemDeletedArgs> BudgetItemDeleted;

    event EventHandler AllocationsUpdated;

    /// <summary>
    /// Raised by ReSyncAllocations; listeners rebuild their allocations from Allocations.
    /// </summary>
    event EventHandler<EventArgs>? TransactionsAllocationsOutOfSync;

    /// <summary>
    /// Lets budget code ask the transactions side to create an allocated transaction.
    /// </summary>
    event EventHandler<CreateTransactionEventArgs> CreateTransactionRequested;

    IReadOnlyObservableCollection<AllocationModel> Allocations { get; }

    /// <summary>
    /// Initiates a Resync of the allocations on the transactions and budget items
    /// Fires the TransactionsAllocationsOutOfSync event so the transactions can re-allocate using the syncronized allocation budget items 
    /// </summary>
    void ReSyncAllocations();

    /// <summary>
    /// Clears every allocation that points at the given budget item.
    /// </summary>
    void RemoveAllocationsByBudgetItem(string budgetItemId);

    /// <summary>
    /// Clears every allocation that belongs to the given transactions, for example after they are
    /// deleted.
    /// </summary>
    void RemoveAllocationsByTransactions(IEnumerable<string> transactionsIds);

    /// <summary>
    /// Replaces the whole allocation set for the item, not just a merged part of it.
    /// </summary>
    void UpdateBudgetItemAllocations(string budgetItemId, ICollection<AllocationModel> budgetItemAllocations);

    /// <summary>
    /// Keeps the labels shown on allocations in line with a renamed budget item.
    /// </summary>
    void UpdateLabelOnAllocations(string budgetItemId, string newLabel);

    /// <summary>
    /// Replaces the transaction's allocations with the new set.
    /// </summary>
    void UpdateTransactionAllocations(string transactionId, IReadOnlyCollection<AllocationModel> newAllocations);

    Task RequestAllocatedTransactionCreationAsync(string budgetId, string budgetItemId, DateTime date, decimal amount, string merchant);
}
