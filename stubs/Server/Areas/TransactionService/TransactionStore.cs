namespace Server.Areas.TransactionService;

/// <summary>A transaction as the app's TransactionContract carries it (amounts: credits positive, debits negative).</summary>
public sealed class Transaction
{
    public decimal Amount { get; set; }
    public DateTime Date { get; set; }
    public string? Id { get; set; }
    public string? Merchant { get; set; }
    public string? CheckNumber { get; set; }
    public string? Description { get; set; }
    public string? Note { get; set; }
    public string? FinancialAccountId { get; set; }
    public string? BankAccountId { get; set; }
    public List<Allocation> Allocations { get; set; } = [];

    public string User = "";
    public bool Deleted;

    public Transaction Copy()
    {
        var copy = (Transaction)MemberwiseClone();
        copy.Allocations = Allocations.Select(a => a.Copy()).ToList();
        return copy;
    }
}

/// <summary>The part of a transaction tracked to one budget item (AllocationContract).</summary>
public sealed class Allocation
{
    public long BudgetItemId { get; set; }
    public decimal Amount { get; set; }
    public DateTime Date { get; set; }
    public string? Merchant { get; set; }
    public string? Label { get; set; }
    public string? BudgetId { get; set; }
    public long? Id { get; set; }
    public string? TransactionId { get; set; }

    public Allocation Copy() => (Allocation)MemberwiseClone();
}

/// <summary>
/// Each user's transactions and their allocations. A deleted transaction stays (restorable) but
/// counts for no budget item. The budget store reads the allocations per item from here.
/// </summary>
public sealed class TransactionStore
{
    private readonly List<Transaction> transactions = [];
    private long nextAllocationId;

    public List<Transaction> Find(string user, DateTime start, DateTime end, bool deleted)
    {
        lock (transactions)
        {
            return transactions
                .Where(t => t.User == user && t.Deleted == deleted && t.Date.Date >= start.Date && t.Date.Date <= end.Date)
                .OrderByDescending(t => t.Date)
                .Select(t => t.Copy())
                .ToList();
        }
    }

    public Transaction? Get(string user, string id)
    {
        lock (transactions) return Find(user, id)?.Copy();
    }

    /// <summary>Stores a new transaction; items maps each allocated budget item id to its budget and label.</summary>
    public Transaction Add(string user, Transaction transaction, IReadOnlyDictionary<long, (string BudgetId, string? Label)> items)
    {
        lock (transactions)
        {
            transaction.Id = Guid.NewGuid().ToString();
            transaction.User = user;
            transaction.Deleted = false;
            SetAllocations(transaction, transaction.Allocations, [], items);
            transactions.Add(transaction);
            return transaction.Copy();
        }
    }

    /// <summary>Replaces a transaction's fields and split; allocations that name an id of its own keep it.</summary>
    public Transaction? Update(string user, string id, Transaction changes, IReadOnlyDictionary<long, (string BudgetId, string? Label)> items)
    {
        lock (transactions)
        {
            if (Find(user, id) is not { } transaction)
            {
                return null;
            }

            var kept = transaction.Allocations.Where(a => a.Id is not null).Select(a => a.Id!.Value).ToHashSet();
            transaction.Amount = changes.Amount;
            transaction.Date = changes.Date;
            transaction.Merchant = changes.Merchant;
            transaction.CheckNumber = changes.CheckNumber;
            transaction.Description = changes.Description;
            transaction.Note = changes.Note;
            transaction.FinancialAccountId = changes.FinancialAccountId;
            transaction.BankAccountId = changes.BankAccountId;
            SetAllocations(transaction, changes.Allocations, kept, items);
            return transaction.Copy();
        }
    }

    /// <summary>Marks the user's transactions with these ids deleted (or restored); answers the ones changed.</summary>
    public List<Transaction> SetDeleted(string user, IEnumerable<string> ids, bool deleted)
    {
        lock (transactions)
        {
            var changed = ids.Select(id => Find(user, id)).Where(t => t is not null && t.Deleted != deleted).ToList();
            changed.ForEach(t => t!.Deleted = deleted);
            return changed.Select(t => t!.Copy()).ToList();
        }
    }

    /// <summary>The allocations of the user's transactions that are not deleted, by budget item id.</summary>
    public Dictionary<long, List<Allocation>> AllocationsByItem(string user)
    {
        lock (transactions)
        {
            return transactions.Where(t => t.User == user && !t.Deleted)
                .SelectMany(t => t.Allocations)
                .GroupBy(a => a.BudgetItemId)
                .ToDictionary(g => g.Key, g => g.Select(a => a.Copy()).ToList());
        }
    }

    /// <summary>Takes the allocations to these budget items off their transactions, which become untracked.</summary>
    public void Untrack(string user, ISet<long> budgetItemIds)
    {
        lock (transactions)
        {
            foreach (var transaction in transactions.Where(t => t.User == user))
            {
                transaction.Allocations.RemoveAll(a => budgetItemIds.Contains(a.BudgetItemId));
            }
        }
    }

    public void Relabel(string user, long budgetItemId, string? label)
    {
        lock (transactions)
        {
            foreach (var allocation in transactions.Where(t => t.User == user).SelectMany(t => t.Allocations).Where(a => a.BudgetItemId == budgetItemId))
            {
                allocation.Label = label;
            }
        }
    }

    private Transaction? Find(string user, string id) => transactions.FirstOrDefault(t => t.User == user && t.Id == id);

    private void SetAllocations(Transaction transaction, List<Allocation> allocations, HashSet<long> ownIds, IReadOnlyDictionary<long, (string BudgetId, string? Label)> items)
    {
        transaction.Allocations = allocations.Select(a => new Allocation
        {
            Id = a.Id is { } id && ownIds.Contains(id) ? id : ++nextAllocationId,
            BudgetItemId = a.BudgetItemId,
            BudgetId = items[a.BudgetItemId].BudgetId,
            Label = items[a.BudgetItemId].Label,
            Amount = a.Amount,
            Date = a.Date == default ? transaction.Date : a.Date,
            Merchant = transaction.Merchant,
            TransactionId = transaction.Id,
        }).ToList();
    }
}
