namespace EveryDollar.Common.Budget;

/// <summary>
/// A budget item suggested for a transaction's merchant.
/// </summary>
public record Suggestion(string BudgetId, string BudgetItemId, string BudgetItemName, string? Merchant);
