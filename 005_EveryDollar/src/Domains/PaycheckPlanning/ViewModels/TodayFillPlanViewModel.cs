/*
 * Fill-plan view model for a passed-in date that switches guidance off once the guidance model
 * reaches any of four completion or confirmation steps.
 */
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels;

public class TodayFillPlanViewModel : FillPlanViewModel
{
    public TodayFillPlanViewModel(IPaycheckPlanningGuidanceModel guidanceModel, DateTime today)
        : base(new FillPlanModel { Date = today }, guidanceModel)
    {
    }

    protected override bool GetGuidanceEnabled()
    {
        // Any step not listed, including enum values added later, falls to the default arm and
        // keeps guidance on.
        return GuidanceModel.CurrentStep switch
        {
            GuidanceStep.CompletedPlanning or
            GuidanceStep.ConfirmedFundingSource or
            GuidanceStep.ConfirmedTransactions or
            GuidanceStep.CompletedFill => false,

            _ => true
        };
    }
}
