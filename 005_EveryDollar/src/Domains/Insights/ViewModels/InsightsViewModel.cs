/*
 * Delegates page actions to the shared insights model: refreshing re-requests its current
 * timeframe with the flag true, and report selection passes the index through.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Insights.Models;
namespace EveryDollar.Domains.Insights.ViewModels;

public class InsightsViewModel(IInsightsModel model) : ObservableObject, IInsightsViewModel
{
    private IInsightsModel insightsModel = model;

    public Task RefreshCurrentTimeframeAsync(CancellationToken cancellationToken = default)
        => this.insightsModel.SetTimeframeAsync(this.insightsModel.Timeframe, true, cancellationToken);

    public void SetSelectedReport(int reportIndex)
    {
        this.insightsModel.SetSelectedReport(reportIndex);
    }
}
