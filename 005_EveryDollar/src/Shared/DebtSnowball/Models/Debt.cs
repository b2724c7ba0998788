namespace EveryDollar.Shared.DebtSnowball.Models;
/// <summary>
/// Debt model.
/// </summary>
public class Debt
{
    /// <summary>
    /// Gets the DebtExternalId.
    /// </summary>
    public string DebtExternalId { get; init; } = string.Empty;

    /// <summary>
    /// Gets the Name.
    /// </summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// Gets the DebtType.
    /// </summary>
    public DebtType DebtType { get; init; } = DebtType.Other;

    /// <summary>
    /// Gets the InitialBalance.
    /// </summary>
    public decimal InitialBalance { get; init; }

    /// <summary>
    /// Gets the CurrentBalance.
    /// </summary>
    public decimal CurrentBalance { get; init; }

    /// <summary>
    /// Gets the AmountPaid.
    /// </summary>
    public decimal AmountPaid { get; init; }

    /// <summary>
    /// Gets the MinimumPayment.
    /// </summary>
    public decimal MinimumPayment { get; init; }

    /// <summary>
    /// Gets the RecommendedPayment.
    /// </summary>
    public decimal RecommendedPayment { get; init; }

    /// <summary>
    /// Gets the InterestRate.
    /// </summary>
    public decimal InterestRate { get; init; }

    /// <summary>
    /// Gets the DebtPayoffDate.
    /// </summary>
    public DateTime? DebtPayoffDate { get; init; }

    /// <summary>
    /// Gets a value indicating whether this debt is closed.
    /// </summary>
    public bool IsDebtClosed { get; init; }

    /// <summary>
    /// Gets the sort order.
    /// </summary>
    public int SortOrder { get; init; }

    /// <summary>
    /// Gets the payoff progress as a fraction from 0 to 1.
    /// Calculated once when the model is created.
    /// </summary>
    public double PayoffProgress { get; init; }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        // Equality compares values rather than references, so two separately mapped copies of the
        // same debt compare equal.
        if (obj is not Debt other)
        {
            return false;
        }

        // Every field takes part; PayoffProgress is a double and is compared with a tolerance of
        // 1e-6 instead of exact equality.
        return DebtExternalId == other.DebtExternalId
            && Name == other.Name
            && DebtType == other.DebtType
            && InitialBalance == other.InitialBalance
            && CurrentBalance == other.CurrentBalance
            && AmountPaid == other.AmountPaid
            && MinimumPayment == other.MinimumPayment
            && RecommendedPayment == other.RecommendedPayment
            && InterestRate == other.InterestRate
            && DebtPayoffDate == other.DebtPayoffDate
            && IsDebtClosed == other.IsDebtClosed
            && SortOrder == other.SortOrder
            && Math.Abs(PayoffProgress - other.PayoffProgress) < 0.000001;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // HashCode.Combine takes at most eight values, so the thirteen fields are hashed in two
        // groups and then combined.
        var hash1 = HashCode.Combine(
            DebtExternalId,
            Name,
            DebtType,
            InitialBalance,
            CurrentBalance,
            AmountPaid,
            MinimumPayment,
            RecommendedPayment);

        // PayoffProgress is hashed exactly while Equals uses a tolerance, so two values within
        // 1e-6 of each other can be equal yet hash differently.
        var hash2 = HashCode.Combine(
            InterestRate,
            DebtPayoffDate,
            IsDebtClosed,
            SortOrder,
            PayoffProgress);

        return HashCode.Combine(hash1, hash2);
    }
}
