namespace EveryDollar.Domains.Insights.Models;

/// <summary>
/// The insights reports by their segment index (the order of InsightsView.SegmentItems), which is
/// what IInsightsModel.SelectedReport holds.
/// </summary>
public static class ReportType
{
    public const int SpendingTotals = 0;
    public const int SpendingBreakdown = 1;
    public const int MonthlyIncome = 2;
    public const int IncomeSpent = 3;
}

/// <summary>
/// The spending totals report's index under the name its view model uses.
/// </summary>
public static class SelectedBudgetReport
{
    public const int SpendingByGroup = ReportType.SpendingTotals;
}
