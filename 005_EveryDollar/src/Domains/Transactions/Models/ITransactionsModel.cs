using System.ComponentModel;
using EveryDollar.Common;

namespace EveryDollar.Domains.Transactions.Models;

/// <summary>
/// The model for transactions (POYB) contains a list of all transactions that have been fetched from the server,
/// excluding the restorable transactions.
/// </summary>
public interface ITransactionsModel : INotifyPropertyChanged
{
    /// <summary>
    /// list of transactions fetched plus the transactions that created by users in current app session.
    /// </summary>
    ThreadSafeBatchObservableCollection<ITransactionModel> Transactions { get; }

    /// <summary>
    /// Read-only view of the restorable transactions; these are never part of Transactions.
    /// </summary>
    IReadOnlyObservableCollection<IDeletedTransactionModel> DeletedTransactions { get; }

    /// <summary>
    /// It indicates whether any of the transactions are untracked.
    /// </summary>
    bool IsAnyTransactionUntracked { get; }

    /// <summary>
    /// True when at least one transaction belongs to the currently selected budget.
    /// </summary>
    bool IsAnyTransactionForSelectedBudget { get; }

    /// <summary>
    /// The created transaction is added to Transactions for the rest of the session.
    /// </summary>
    Task CreateTransactionAsync(Transaction transaction, CancellationToken cancellationToken);

    /// <summary>
    /// Find the transaction with the given <paramref name="transactionId"/> and returns it wrapped in a model
    /// from local memory if it exists, otherwise throws <see cref="KeyNotFoundException"/> if not found.
    /// </summary>
    /// <exception cref="KeyNotFoundException"></exception>
    Task<ITransactionModel> FetchTransactionAsync(string transactionId, CancellationToken cancellationToken);

    /// <summary>
    /// Deleting moves the transaction out of Transactions; it may then show up among the deleted
    /// ones.
    /// </summary>
    Task DeleteTransactionAsync(string transactionId, CancellationToken cancellationToken);

    /// <summary>
    /// Takes a HashSet, so duplicate ids are dropped before the call is made.
    /// </summary>
    Task DeleteTransactionsAsync(HashSet<string> deleteTransactionIds, CancellationToken cancellationToken);

    /// <summary>
    /// Assign the given <paramref name="budgetId"/> and <paramref name="budgetItemId"/> to the given <paramref name="transactionIds"/>
    /// </summary>
    Task TrackTransactionsAsync(HashSet<string> transactionIds, string budgetId, string budgetItemId, CancellationToken cancellationToken);

    /// <summary>
    /// Restore those transactions that were deleted from the current server.
    /// </summary>
    Task RestoreTransactionsAsync(HashSet<string> restoreTransactions, CancellationToken cancellationToken);

    /// <summary>
    /// Fetch the transactions from the server and update the current transactions in this model.
    /// For better performance, it only merge into local copy for those existing transactions'
    /// information.
    /// For any new transactions, they will meant to be added to the local copy.
    /// For those needed to be removed (deleted), the local transactions will removed it.
    /// </summary>
    Task RefreshTransactionsAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Fills DeletedTransactions; it does not touch the active Transactions list.
    /// </summary>
    Task GetDeletedTransactionsAsync(CancellationToken cancellationToken);
}
