namespace EveryDollar.Shared.Allocations.Models;

/// <summary>
/// The transactions that had allocations to a deleted budget item.
/// </summary>
public class BudgetItemDeletedArgs : EventArgs
{
    public BudgetItemDeletedArgs(IReadOnlyCollection<string> transactionIds)
    {
        TransactionIds = transactionIds;
    }

    public IReadOnlyCollection<string> TransactionIds { get; }
}

/// <summary>
/// A transaction that budget code asks the transactions side to create.
/// </summary>
public class CreateTransactionEventArgs : EventArgs
{
    public string BudgetId { get; init; }
    public string BudgetItemId { get; init; }
    public DateTime Date { get; init; }
    public decimal Amount { get; init; }
    public string Merchant { get; init; }
    public List<AllocationModel>? Allocations { get; init; }
}
