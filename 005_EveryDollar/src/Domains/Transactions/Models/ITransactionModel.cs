using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Transactions.Models;

/// <summary>
/// Model represents an active transaction data for display purpose in the app.
/// </summary>
public interface ITransactionModel : INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Raised when this transaction's allocations change, separately from PropertyChanged.
    /// </summary>
    event EventHandler AllocationsChanged;

    string Id { get; }

    decimal Amount { get; }

    DateTime Date { get; }

    string Merchant { get; }

    string Description { get; }

    string CheckNumber { get; }

    string Note { get; }

    string ExternalBankId { get; }

    string BankAccountId { get; }

    IReadOnlyObservableCollection<AllocationModel> Allocations { get; }

    /// <summary>
    /// Persists the given transaction and takes it as this model's new state.
    /// </summary>
    Task SaveAsync(Transaction transaction, CancellationToken cancellationToken);

    /// <summary>
    /// Replaces the local state with a fresh copy of the same transaction.
    /// </summary>
    Task ReloadDataAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Get the transaction entity from the model
    /// </summary>
    Transaction GetTransaction();
}

/// <summary>
/// Internal write side of the model, so only this assembly can overwrite its state.
/// </summary>
internal interface ITransactionModelState : ITransactionModel
{
    void SetState(Transaction transaction);
}
