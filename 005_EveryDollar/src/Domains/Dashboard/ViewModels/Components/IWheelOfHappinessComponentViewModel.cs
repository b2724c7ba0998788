/*
 * Describes the wheel-of-happiness component: formatted month and income text, budget group
 * summaries, and LiveCharts bar and pie series with their axes. It also offers update, cleanup and
 * return-to-current-month operations.
 */
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface IWheelOfHappinessComponentViewModel : IDashboardComponentViewModel
{
    bool IsLoading { get; }
    Task UpdateAsync();
    bool IsCurrentBudgetLoaded { get; }
    string FormattedBeginningOfMonth { get; }
    string FormattedIncome { get; }
    string FormattedIncomeWithoutCents { get; }
    List<BudgetGroupSummary> BudgetGroups { get; }
    List<BudgetGroupSummary> TopThreeBudgetGroups { get; }
    /// <summary>
    /// The explicit public modifiers on these members are allowed in interfaces and change nothing.
    /// </summary>
    public ObservableCollection<ISeries> CurrentMonthBarSeries { get; }
    public ObservableCollection<ISeries> CurrentMonthPieSeries { get; }
    public IEnumerable<Axis> XAxis { get; }
    public IEnumerable<Axis> YAxis { get; }
    void Cleanup();
    Task SetSelectedBudgetMonthToCurrentBudgetMonthAsync();
}
