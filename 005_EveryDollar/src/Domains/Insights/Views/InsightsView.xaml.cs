/*
 * Code-behind for the insights page. It resolves the view model from the app's service provider
 * and makes it the binding context. It then forwards each segment selection to the view model as
 * the chosen report.
 */
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Shared.Controls.SegmentedControl;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Insights.Views;

public partial class InsightsView
{
    public EveryDollarSegmentedControlItem[] SegmentItems { get; } =
    [
        new()
        {
            Text = $"Spending{Environment.NewLine}Totals",
        },
        new()
        {
            Text = $"Spending{Environment.NewLine}Details",
        },
        new()
        {
            Text = $"Monthly{Environment.NewLine}Income",
        },
        new()
        {
            Text = $"Income{Environment.NewLine}vs. Spent",
        }
    ];

    private readonly IInsightsViewModel viewModel;

    public InsightsView()
    {
        // Assigned before InitializeComponent, so the markup's bindings find the view model
        // already in place as they are created.
        BindingContext = this.viewModel = Startup.ServiceProvider.GetRequiredService<IInsightsViewModel>();

        this.InitializeComponent();
    }

    private void OnInsightSelectionChanged(object sender, SegmentSelectionChangeEventArgs e)
    {
        // The control's segment id is passed through unchanged, and the view model decides which
        // report it means.
        this.viewModel.SetSelectedReport(e.SegmentId);
    }
}
