/*
 * Grid that takes its view model from the app's service provider as binding context, and disposes
 * that view model once the grid is detached.
 */
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class FillPlanHeaderGrid : Grid
{
    private readonly FillPlanHeaderViewModel fillPlanHeaderViewModel;

    public FillPlanHeaderGrid()
    {
        InitializeComponent();
        BindingContext = fillPlanHeaderViewModel = Startup.ServiceProvider.GetRequiredService<FillPlanHeaderViewModel>();
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null parent means the grid has been removed from its container, so the view model is
        // disposed here.
        if (Parent == null)
        {
            fillPlanHeaderViewModel.Dispose();
        }
    }
}
