using System.ComponentModel;

namespace EveryDollar.Domains.Transactions.ViewModels;

/// <summary>
/// A coin in the drawer standing for one unallocated transaction.
/// </summary>
public interface ITransactionCoinViewModel : INotifyPropertyChanged, IDisposable 
{
    /// <summary>
    /// Raised when tracking starts, before the server answers.
    /// </summary>
    event EventHandler? AllocatingTransaction;
    
    /// <summary>
    /// Raised when tracking fails, so UI that was updated early can be put back.
    /// </summary>
    event EventHandler? AllocatingTransactionFailed;

    bool IsUndoBannerVisible { get; set; }

    /// <summary>
    /// IsTracking, DidTrackingFail and DidTrackingSucceed together describe one tracking attempt.
    /// </summary>
    bool IsTracking { get; set; }

    bool DidTrackingFail { get; set; }

    bool DidTrackingSucceed { get; set; }

    /// <summary>
    /// Remembered so the undo banner and UndoTrack can refer to the last item.
    /// </summary>
    string LastTrackedBudgetItemName { get; }

    string LastTrackedAmount { get; }

    string TrackingText { get; }

    string Id { get; }

    bool AmountIsPositive { get; }

    DateTime Date { get; }

    /// <summary>
    /// Short form of the amount for the small coin label.
    /// </summary>
    string AbbreviatedAmount { get; }

    string Merchant { get; }

    /// <summary>
    /// Allocates this drawer transaction to the budget item indicated.
    /// </summary>
    Task TrackBudgetItemAsync(string budgetId, string budgetItemId, string budgetItemName, CancellationToken cancellationToken);

    /// <summary>
    /// Undoes this transaction's allocations to the last track budget item.
    /// </summary>
    Task UndoTrack(CancellationToken cancellationToken);
}
