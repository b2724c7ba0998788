/*
 * Init-only record holding one bank transaction's fields and its allocation list, passed between
 * the repository and TransactionModel.
 */
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Transactions.Models;

public record Transaction
{
    public string Id { get; init; }
    public decimal Amount { get; init; }
    public DateTime Date { get; init; }
    public string Merchant { get; init; }
    public string Description { get; init; }
    public string CheckNumber { get; init; }
    public string Note { get; init; }
    public string ExternalBankId { get; init; }
    public string ExternalTransactionId { get; init; }
    public string BankAccountId { get; init; }
    public List<AllocationModel> Allocations { get; init; }

    /// <summary>
    /// Only Id, Description and Allocations get non-null defaults; the other string properties stay
    /// null unless an initializer sets them.
    /// </summary>
    public Transaction()
    {
        Id = string.Empty;
        Description = string.Empty;
        Allocations = [];
    }
}
