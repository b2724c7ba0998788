/*
 * Immutable record holding a budget's date, income and spending totals, income items and expense
 * groups.
 */
using System;
using System.Collections.Generic;

namespace EveryDollar.Domains.Insights.Models;

public record InsightsBudget(DateTime Date, decimal TotalIncome, decimal TotalSpent, IReadOnlyList<IInsightsItem> IncomeItems, IReadOnlyList<IInsightsGroup> ExpenseGroups) : IInsightsBudget;
