/*
 * Backs the opt-in page by saving an enrolled value of true through the enrollment model.
 * OnOptInAsync only delegates to the private save, which cannot be cancelled and lets any failure
 * reach the caller.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public class SmartMoneyOptInPageViewModel : ObservableObject
{
    private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
    private const bool OptInValue = true;

    public SmartMoneyOptInPageViewModel(ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
    {
        this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
    }

    public async Task OnOptInAsync()
    {
        await SetSmartMoneyEnabledAsync();
    }

    private async Task SetSmartMoneyEnabledAsync()
    {
        await smartMoneyEnrollmentModel.SaveAsync(OptInValue, System.Threading.CancellationToken.None);
    }
}
