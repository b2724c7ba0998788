/*
 * Reads the guides-primer flag from the shared onboarding model and marks the primer as seen;
 * GuidesPageViewModel listens for that property's change and re-raises ShouldShowGuidesPrimer.
 */
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public class GuidesPrimerViewModel
{
    private readonly ISmartMoneyOnboardingModel smartMoneyOnboardingModel;

    public GuidesPrimerViewModel(ISmartMoneyOnboardingModel smartMoneyOnboardingModel)
    {
        this.smartMoneyOnboardingModel = smartMoneyOnboardingModel;
    }

    public bool ShouldShowGuidesPrimer => smartMoneyOnboardingModel.ShouldShowGuidesPrimer;
    
    public void SetHasSeenGuidesPrimerPage()
    {
        smartMoneyOnboardingModel.HasSeenGuidesPrimerPage = true;
    }
}
