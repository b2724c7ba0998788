/*
 * Copies a Transaction's values into read-only properties once, when the object is built, so later
 * changes to that Transaction are not reflected in its scalar fields. The constructor hands the
 * transaction to SetState. That method copies each scalar field and then syncs the allocation
 * list.
 */
using EveryDollar.Common;
using EveryDollar.Shared.Allocations;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Transactions;

namespace EveryDollar.Domains.Transactions.Models;

internal class DeletedTransactionModel : IDeletedTransactionModel
{
    /// <summary>
    /// Backing list for Allocations. It is only filled by Sync in SetState, and callers see it only
    /// through the read-only interface.
    /// </summary>
    private readonly BatchObservableCollection<AllocationModel> allocations = [];

    public DeletedTransactionModel(Transaction transaction) => SetState(transaction);

    public string Id { get; private set; } = string.Empty;

    public decimal Amount { get; private set; }

    public DateTime Date { get; private set; }

    public string Merchant { get; private set; } = string.Empty;

    public string Description { get; private set; } = string.Empty;

    public string? CheckNumber { get; private set; }

    public string? Note { get; private set; }

    public string ExternalBankId { get; private set; } = string.Empty;

    public string ExternalTransactionId { get; private set; } = string.Empty;

    public string BankAccountId { get; private set; } = string.Empty;

    public IReadOnlyObservableCollection<AllocationModel> Allocations => allocations;

    /// <summary>
    /// Private setters mean this is the only place the properties change, and it is called just
    /// from the constructor.
    /// </summary>
    private void SetState(Transaction transaction)
    {
        Id = transaction.Id;
        Amount = transaction.Amount;
        Date = transaction.Date;
        Merchant = transaction.Merchant;
        Description = transaction.Description;
        CheckNumber = transaction.CheckNumber;
        Note = transaction.Note;
        ExternalBankId = transaction.ExternalBankId;
        ExternalTransactionId = transaction.ExternalTransactionId;
        BankAccountId = transaction.BankAccountId;

        // Allocations are synced into the existing collection rather than replaced, so the
        // instance behind Allocations stays the same.
        allocations.Sync(transaction.Allocations);
    }
}
