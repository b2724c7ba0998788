/*
 * Describes the insights screen: refresh the current timeframe, and choose a report by index.
 */
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Insights.ViewModels;

public interface IInsightsViewModel
{
    Task RefreshCurrentTimeframeAsync(CancellationToken cancellationToken = default);
    void SetSelectedReport(int selectedReportIndex);
}
