/*
 * Read-only data for a deleted transaction: identity, amount, date, merchant, check number, note,
 * bank ids and allocations, with no save, reload, description or change events.
 */
using EveryDollar.Common;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Transactions.Models;

public interface IDeletedTransactionModel
{
    string Id { get; }

    decimal Amount { get; }

    DateTime Date { get; }

    string Merchant { get; }

    string CheckNumber { get; }

    string Note { get; }

    string ExternalBankId { get; }

    string BankAccountId { get; }

    IReadOnlyObservableCollection<AllocationModel> Allocations { get; } 
}
