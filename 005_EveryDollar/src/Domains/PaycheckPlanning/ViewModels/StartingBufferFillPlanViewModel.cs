using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels;

/// <summary>
/// The plan's first row: the money already on hand when the month starts.
/// </summary>
public class StartingBufferFillPlanViewModel : FillPlanViewModel
{
    private readonly decimal buffer;
    private readonly decimal maximumAvailable;

    public StartingBufferFillPlanViewModel(decimal buffer, DateTime date, decimal maximumAvailable, IPaycheckPlanningGuidanceModel guidanceModel)
        : base(new FillPlanModel { Date = date, Amount = buffer, AvailableAmount = buffer }, guidanceModel)
    {
        this.buffer = buffer;
        this.maximumAvailable = maximumAvailable;
    }

    public decimal Amount => buffer;

    public bool IsRowEditable => !GuidanceModel.IsGuidanceActive;

    public decimal ProgressPercentage => maximumAvailable <= 0.0m ? 0.0m : buffer / maximumAvailable;

    protected override bool GetGuidanceEnabled() => GuidanceModel.CurrentStep == GuidanceStep.AvailableFundsStep;
}
