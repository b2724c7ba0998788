using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;

namespace EveryDollar.Domains.Transactions.Services;
/// <summary>
/// Persistence contract for transactions; every call returns a RepositoryResult and does not throw
/// for failures.
/// </summary>
public interface ITransactionRepository
{
    /// <summary>
    /// Create the given <seealso cref="Transaction"/> in database.
    /// </summary>
    Task<RepositoryResult<Transaction>> CreateTransactionAsync(Transaction transaction, CancellationToken cancellationToken);

    /// <summary>
    /// Update the given <seealso cref="Transaction"/> in database.
    /// </summary>
    Task<RepositoryResult<Transaction>> UpdateTransactionAsync(Transaction transaction, CancellationToken cancellationToken);

    /// <summary>
    /// Get the transaction with the given <paramref name="id"/> from database.
    /// </summary>
    Task<RepositoryResult<Transaction>> GetTransactionAsync(string id, CancellationToken cancellationToken);

    /// <summary>
    /// Get transactions in the given date range from database.
    /// Beginning on or after <paramref name="startTime"/>  (inclusive of that date)
    /// but BEFORE <paramref name="endTime"/> (so don't include the endTime date).
    /// </summary>
    Task<RepositoryResult<IEnumerable<Transaction>>> GetTransactionsAsync(DateTime startTime, DateTime endTime, CancellationToken cancellationToken);

    /// <summary>
    /// Get the deleted transactions within the specific date range.
    /// Beginning inclusive of the startTime on or after <paramref name="startTime"/>
    /// but BEFORE <paramref name="endTime"/>
    /// </summary>
    Task<RepositoryResult<IEnumerable<Transaction>>> GetDeletedTransactionsAsync(DateTime startTime, DateTime endTime, CancellationToken cancellationToken);

    /// <summary>
    /// Deletes in one batch; the result has no payload, only success or failure.
    /// </summary>
    Task<RepositoryResult> DeleteTransactionsAsync(IEnumerable<string> transactionIds, CancellationToken cancellationToken);

    /// <summary>
    /// Returns the restored transactions so callers can add them back to the active list.
    /// </summary>
    Task<RepositoryResult<IEnumerable<Transaction>>> RestoreTransactionsAsync(HashSet<string> transactionIds, CancellationToken cancellationToken);
}
