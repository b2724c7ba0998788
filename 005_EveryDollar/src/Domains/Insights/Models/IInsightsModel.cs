/*
 * Holds the loaded insights budgets for a timeframe, their income and expense totals, and the
 * selected report index. Timeframe is nullable, and SetTimeframeAsync also takes a forceRefresh
 * flag and an optional token.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace EveryDollar.Domains.Insights.Models;

public interface IInsightsModel : INotifyPropertyChanged
{
    IReadOnlyList<IInsightsBudget> InsightsBudgets { get; }
    int NumberOfBudgets { get; }
    Timeframe? Timeframe { get; }
    decimal TotalIncome { get; }
    decimal TotalExpense { get; }
    Task SetTimeframeAsync(Timeframe? requestedTimeframe, bool forceRefresh = false, CancellationToken cancellationToken = default);
    int SelectedReport { get; }
    void SetSelectedReport(int reportIndex);
}
