using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels;

/// <summary>
/// A paycheck row: the income item's amount and what is available after it.
/// </summary>
public class IncomeFillPlanViewModel : FillPlanViewModel
{
    private readonly FillPlanModel fillPlanModel;
    private readonly decimal maximumAvailable;

    public IncomeFillPlanViewModel(FillPlanModel fillPlanModel, decimal maximumAvailable, IPaycheckPlanningGuidanceModel guidanceModel)
        : base(fillPlanModel, guidanceModel)
    {
        this.fillPlanModel = fillPlanModel;
        this.maximumAvailable = maximumAvailable;
    }

    public long BudgetItemId => fillPlanModel.BudgetItemId;

    public decimal Amount => fillPlanModel.Amount;

    public string Label => fillPlanModel.BudgetItemLabel;

    public decimal Available => fillPlanModel.AvailableAmount;

    /// <summary>
    /// The share of the largest available amount as a fraction: 250 of a 1000 maximum gives 0.25. A
    /// maximum of zero or less gives 0 instead of dividing.
    /// </summary>
    public decimal ProgressPercentage => maximumAvailable <= 0.0m ? 0.0m : fillPlanModel.AvailableAmount / maximumAvailable;

    protected override bool GetGuidanceEnabled() => GuidanceModel.CurrentStep != GuidanceStep.Expenses;
}
