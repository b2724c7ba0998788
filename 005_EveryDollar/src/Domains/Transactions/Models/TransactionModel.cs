/*
 * Wraps a Transaction record in an observable object. The constructor, SaveAsync, ReloadDataAsync
 * and the budget-item-deleted handler all funnel a record through SetState, which copies fields
 * into change-notifying properties, syncs the allocation collection and reports the allocations to
 * the sync service. GetTransaction snapshots current state back into a record. The model
 * subscribes to BudgetItemDeleted in its constructor, so Dispose must be called to unsubscribe.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Exceptions;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.Allocations;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Allocations.Services;

namespace EveryDollar.Domains.Transactions.Models;

internal class TransactionModel
    : ObservableObject, ITransactionModelState, ITransactionModel, IDisposable
{
    private readonly ITransactionRepository transactionRepository;
    private readonly IAllocationSyncService allocationSyncService;
    private readonly ISettingsRepository settingsRepository;

    /// <summary>
    /// One instance for the model's lifetime: SetState syncs into it instead of replacing it, so
    /// observers holding the Allocations reference keep seeing updates.
    /// </summary>
    private readonly BatchObservableCollection<AllocationModel> allocations =
        new BatchObservableCollection<AllocationModel>();

    private string id = string.Empty;
    private string bankAccountId;
    private decimal amount;
    private DateTime date;
    private string merchant;
    private string description = string.Empty;
    private string checkNumber;
    private string note;
    private string externalBankId;
    private string externalTransactionId;

    public TransactionModel(
        Transaction transaction,
        ITransactionRepository transactionRepository,
        IAllocationSyncService allocationSyncService,
        ISettingsRepository settingsRepository)
    {
        this.transactionRepository = transactionRepository;
        this.allocationSyncService = allocationSyncService;
        this.settingsRepository = settingsRepository;
        // The service's event keeps a reference to this model until Dispose removes the handler.
        this.allocationSyncService.BudgetItemDeleted += OnBudgetItemDeleted;
        SetState(transaction);
    }

    public event EventHandler AllocationsChanged;

    public string Id
    {
        get => id;
        private set => SetProperty(ref id, value);
    }

    public string BankAccountId
    {
        get => bankAccountId;
        private set => SetProperty(ref bankAccountId, value);
    }

    public decimal Amount
    {
        get => amount;
        private set => SetProperty(ref amount, value);
    }

    public DateTime Date
    {
        get => date;
        private set => SetProperty(ref date, value);
    }

    public string? Merchant
    {
        get => merchant;
        private set => SetProperty(ref merchant, value);
    }

    [AllowNull]
    public string Description
    {
        get => description;
        private set => SetProperty(ref description, value);
    }

    public string? CheckNumber
    {
        get => checkNumber;
        private set => SetProperty(ref checkNumber, value);
    }

    public string? Note
    {
        get => note;
        private set => SetProperty(ref note, value);
    }

    public string? ExternalBankId
    {
        get => externalBankId;
        private set => SetProperty(ref externalBankId, value);
    }
    public string ExternalTransactionId
    {
        get => externalTransactionId;
        private set => SetProperty(ref externalTransactionId, value);
    }
    /// <summary>
    /// Read-only view; the collection changes only through SetState.
    /// </summary>
    public IReadOnlyObservableCollection<AllocationModel> Allocations
    {
        get => allocations;
    }

    public async Task SaveAsync(Transaction transaction, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(transaction);

        // Rejects a record for another transaction before any repository call, e.g. saving Id "b"
        // through model "a" throws.
        if (transaction.Id != Id)
        {
            throw new ArgumentException($"Transaction Id {transaction.Id} does not match Id {Id}", nameof(transaction));
        }

        var result = await transactionRepository.UpdateTransactionAsync(transaction, cancellationToken);

        // On failure nothing is applied and the tracked count is not incremented.
        if (!result.IsSuccessful)
        {
            throw new TransactionUpdateException(result.StatusCode, result.Error);
        }

        // Applies the record the repository returned, not the argument, so the model reflects what
        // was stored.
        SetState(result.Data);
        // Runs only after a successful update has been applied to state.
        await settingsRepository.IncrementTrackedTransactionCountAsync();
    }

    public async Task ReloadDataAsync(CancellationToken cancellationToken)
    {
        // A failed fetch is ignored and current state is kept.
        var result = await transactionRepository.GetTransactionAsync(Id, cancellationToken);
        if (result.IsSuccessful)
        {
            SetState(result.Data);
        }
    }

    /// <summary>
    /// ToList copies the allocations into a new list, so callers such as OnBudgetItemDeleted can
    /// clear it without touching the observable collection.
    /// </summary>
    public Transaction GetTransaction() =>
        new Transaction
        {
            Id = Id,
            BankAccountId = BankAccountId,
            Amount = Amount,
            Date = Date,
            Merchant = Merchant,
            Description = Description,
            CheckNumber = CheckNumber,
            Note = Note,
            ExternalBankId = ExternalBankId,
            ExternalTransactionId = ExternalTransactionId,
            Allocations = Allocations.ToList()
        };

    /// <summary>
    /// Explicit interface implementation; the private SetState below lets the class call it
    /// directly.
    /// </summary>
    void ITransactionModelState.SetState(Transaction transaction)
    {
        // SetProperty raises PropertyChanged only when the new value differs from the stored one.
        Id = transaction.Id;
        BankAccountId = transaction.BankAccountId;
        Amount = transaction.Amount;
        Date = transaction.Date;
        Merchant = transaction.Merchant;
        Description = transaction.Description;
        CheckNumber = transaction.CheckNumber;
        Note = transaction.Note;
        ExternalBankId = transaction.ExternalBankId;
        ExternalTransactionId = transaction.ExternalTransactionId;

        // AllocationsChanged fires only when Sync reports that the collection changed.
        if (allocations.Sync(transaction.Allocations))
        {
            AllocationsChanged?.Invoke(this, EventArgs.Empty);
        }

        // Runs on every SetState, whether or not Sync reported a change.
        allocationSyncService.UpdateTransactionAllocations(Id, allocations);
    }

    private void SetState(Transaction transaction)
    {
        ((ITransactionModelState)this).SetState(transaction);
    }

    public void Dispose()
    {
        allocationSyncService.BudgetItemDeleted -= OnBudgetItemDeleted;
    }

    private void OnBudgetItemDeleted(object sender, BudgetItemDeletedArgs e)
    {
        // Ignores deletions that do not list this transaction's Id.
        if (!e.TransactionIds.Contains(Id))
        {
            return;
        }

        // Rebuilds the current record with no allocations and reapplies it, so the collection,
        // AllocationsChanged and the sync service are all updated through the one SetState path.
        var transaction = GetTransaction();
        transaction.Allocations.Clear();
        SetState(transaction);
    }
}
