using System;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// An amount to fill a budget item with on a given date.
/// </summary>
public record FillRate
{
    /// <summary>
    /// Day on which the amount is filled.
    /// </summary>
    public DateTime Date { get; init; }

    public decimal Amount { get; init; }
}
