/*
 * Budget item kinds, each tagged with a lowercase snake_case Description string.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.Budget;

public enum BudgetItemType
{
    [Description("income")]
    Income,
    [Description("expense")]
    Expense,
    [Description("debt")]
    Debt,
    [Description("sinking_fund")]
    SinkingFund
}
