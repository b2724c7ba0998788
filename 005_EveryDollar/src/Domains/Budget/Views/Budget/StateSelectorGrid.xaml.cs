/*
 * Shows one segment per BudgetViewState value and passes the chosen segment to a view model taken
 * from the app's service provider, which also serves as the binding context.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Shared.Controls.SegmentedControl;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using System;
using System.Linq;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class StateSelectorGrid : Grid
{
    private readonly IBudgetViewStateViewModel viewModel;

    /// <summary>
    /// Builds a new array on each read, in the enum's declared order.
    /// </summary>
    public EveryDollarSegmentedControlItem[] SegmentItems
        => Enum.GetValues<BudgetViewState>().Select(s => new EveryDollarSegmentedControlItem() { Text = s.ToString() }).ToArray();

    public StateSelectorGrid()
    {
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<IBudgetViewStateViewModel>();
    }

    private void OnStateChanged(object sender, SegmentSelectionChangeEventArgs e)
    {
        // The segment id is stored as the selected index as it arrives.
        viewModel.SelectedIndex = e.SegmentId;
    }
}
