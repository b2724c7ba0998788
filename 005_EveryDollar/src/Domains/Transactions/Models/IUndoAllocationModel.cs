using System.ComponentModel;

namespace EveryDollar.Domains.Transactions.Models;

/// <summary>
/// Represent the view model for "undo" a transaction from a budget item on the POYB page.
/// </summary>
public interface IUndoAllocationModel : INotifyPropertyChanged
{
    /// <summary>
    /// Amount of the allocation that an undo would reverse.
    /// </summary>
    decimal Amount { get; }

    string Merchant { get; }

    string BudgetItemLabel { get; }

    /// <summary>
    /// For POYB platform use, to unallocated the tracked transaction by re-assign budget items
    /// to null value and budget id as null or empty.
    /// 
    /// In some cases the empty budget and budget item ids are not enough to indicate this transaction
    /// is not tracked, we can unallocated an allocated transaction with valid budget ids and item ids.
    /// </summary>
    Task TrackTransactionAsync(string transactionId, string budgetId, string budgetItemId, string budgetItemLabel, CancellationToken cancellationToken);

    /// <summary>
    /// Reverses the last allocation made through TrackTransactionAsync, so that call has to come
    /// first.
    /// </summary>
    Task UndoTransactionAsync(CancellationToken cancellationToken);
}
