namespace Server.Areas.BudgetService;

// The budget service's data in the shapes of the app's 003 contracts (JSON camelCase); public
// fields are kept state that is never sent.

public sealed class Budget
{
    public string Id { get; set; } = Guid.NewGuid().ToString();
    public DateTime Date { get; set; }
    public string Currency { get; set; } = "USD";
    public List<Group> Groups { get; set; } = [];
    public bool Migrated { get; set; }

    /// <summary>Planned income less everything else planned; set in answers only.</summary>
    public decimal? LeftToBudget { get; set; }

    public string User = "";
    public decimal Buffer;

    public Budget Copy() => (Budget)MemberwiseClone();
}

public sealed class Group
{
    public long Id { get; set; }
    public string? Label { get; set; }
    public string Type { get; set; } = "expense";
    public List<Item> BudgetItems { get; set; } = [];
}

public sealed class Item
{
    public long Id { get; set; }
    public string? BudgetId { get; set; }
    public long BudgetGroupId { get; set; }
    public string PersistentId { get; set; } = Guid.NewGuid().ToString();
    public string? SnowballExternalId { get; set; }
    public string? DebtExternalId { get; set; }
    public DueDate? DueDate { get; set; }
    public Goal? Goal { get; set; }
    public string Type { get; set; } = "expense";
    public string? Label { get; set; }
    public string? Note { get; set; }
    public bool OutdatedBalance { get; set; }
    public bool IsFavorite { get; set; }
    public decimal AmountBudgeted { get; set; }
    public decimal StartingBalance { get; set; }
    public decimal TargetAmount { get; set; }
    public decimal OriginalStartingBalance { get; set; }
    public decimal MinimumPayment { get; set; }
    public decimal? InterestRate { get; set; }
    public decimal? DebtBalance { get; set; }
    public string? DebtTypeExternalId { get; set; }
    public DateTime? PayoffDate { get; set; }
    public decimal? RecommendedPayment { get; set; }

    /// <summary>The allocations of transactions tracked to the item, and their sum and what is left; set in answers only.</summary>
    public List<Server.Areas.TransactionService.Allocation>? Allocations { get; set; }
    public decimal? AmountSpent { get; set; }
    public decimal? AmountRemaining { get; set; }

    public Item Copy() => (Item)MemberwiseClone();
}

public sealed record DueDate(DateTime Value, bool Recurring);

public sealed record Goal(string Id, string BudgetItemPersistentId, string UserId, string? Name, decimal Amount, decimal StartingBalance, DateTime Date);

public sealed record ItemPatch(string? Label, decimal? AmountBudgeted, bool? IsFavorite, string? Note, decimal? OriginalStartingBalance);

/// <summary>SyncedDebtBudgetItemContract: a debt that joins the user's debt snowball.</summary>
public sealed record DebtRequest(string? Label, string? DebtTypeExternalId, bool IsFavorite, string? Note, decimal AmountBudgeted,
    decimal Balance, decimal? InitialBalance, decimal MinimumPayment, decimal? InterestRate, long BudgetGroupId);

public sealed class FillSchedule
{
    public string Id { get; set; } = "";
    public long BudgetItemId { get; set; }
    public string? BudgetId { get; set; }
    public string? UserId { get; set; }
    public string Interval { get; set; } = "DAY_OF_MONTH";
    public List<FillRate> Rates { get; set; } = [];
    public DateTime CreatedAt { get; set; }
    public DateTime ModifiedAt { get; set; }

    public FillSchedule Copy()
    {
        var copy = (FillSchedule)MemberwiseClone();
        copy.Rates = Rates.Select(r => r with { }).ToList();
        return copy;
    }
}

public sealed record FillRate(string? Id, string? FillScheduleId, string? UserId, int Value, decimal? Amount, DateTime CreatedAt, DateTime ModifiedAt);

/// <summary>A debt of the app's own debt snowball (/api/debtsnowball, DebtContract).</summary>
public sealed class Debt
{
    public string DebtExternalId { get; set; } = Guid.NewGuid().ToString();
    public string? Name { get; set; }
    public string? DebtType { get; set; }
    public decimal InitialBalance { get; set; }
    public decimal CurrentBalance { get; set; }
    public decimal? AmountPaid { get; set; }
    public decimal MinimumPayment { get; set; }
    public decimal? RecommendedPayment { get; set; }
    public decimal InterestRate { get; set; }
    public DateTime? DebtPayoffDate { get; set; }
    public bool DebtClosed { get; set; }
    public int SortOrder { get; set; }

    public Debt Copy() => (Debt)MemberwiseClone();
}

public sealed record DebtUpdate(string? Name, string? DebtType, decimal? InitialBalance, decimal? CurrentBalance, decimal? MinimumPayment,
    decimal? InterestRate, bool? DebtClosed, int? SortOrder);

/// <summary>DebtSnowballContract: the snowball with its debts, simulated.</summary>
public sealed record SnowballAnswer(string SnowballExternalId, DateTime? DebtFreeDate, List<Debt> Debts, decimal TotalInitialBalance,
    decimal TotalCurrentBalance, decimal TotalDebtPaid, decimal TotalMinimumPayments, decimal UpFrontPayment, decimal MonthlyPayoffBudget,
    string? SimulationError);

/// <summary>A request the service refuses: the status, and the reason phrase the app reads as the error.</summary>
public sealed record Refusal(int Status, string Reason);
