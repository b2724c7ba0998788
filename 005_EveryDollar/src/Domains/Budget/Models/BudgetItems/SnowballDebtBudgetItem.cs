/*
 * Immutable snapshot of one debt in the debt snowball, used to pass debt values to the repository
 * and into the snowball item model; it can be built from an item model or through object
 * initializers.
 */
using System;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Extensions;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public record SnowballDebtBudgetItem
{
    public string DebtExternalId { get; init; } = string.Empty;
    public string SnowballExternalId { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
    public DebtType DebtType { get; init; }
    public bool IsOutdatedBalance { get; init; }
    public decimal Balance { get; init; }
    public decimal InterestRate { get; init; }
    public decimal MinimumPayment { get; init; }
    public decimal OriginalBalance { get; init; }
    public DateTime? PayoffDate { get; init; }
    public decimal? RecommendedPayment { get; init; }
    public int SortOrder { get; init; }
    
    public SnowballDebtBudgetItem(ISnowballDebtBudgetItemModel budgetItem)
    {
        // Copies every listed property except PayoffDate, which stays null in a snapshot built
        // this way.
        DebtExternalId = budgetItem.DebtExternalId;
        SnowballExternalId = budgetItem.SnowballExternalId;
        Label = budgetItem.Label;
        DebtType = budgetItem.DebtType;
        OriginalBalance = budgetItem.OriginalBalance;
        IsOutdatedBalance = budgetItem.IsOutdatedBalance;
        Balance = budgetItem.Balance;
        MinimumPayment = budgetItem.MinimumPayment;
        RecommendedPayment = budgetItem.RecommendedPayment;
        InterestRate = budgetItem.InterestRate;
        SortOrder = budgetItem.SortOrder;
    }

    /// <summary>
    /// Leaves strings empty and numbers at zero, so callers set values through init.
    /// </summary>
    public SnowballDebtBudgetItem()
    {
    }
}
