/*
 * Backs the opt-out page by saving an enrolled value of false through the enrollment model. The
 * save cannot be cancelled and has no error handling here, so failures reach the caller.
 */
using System.Threading.Tasks;
using EveryDollar.Common.SmartMoney;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public class SmartMoneyOptOutPageViewModel
{
    private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
    private const bool OptOutValue = false;

    public SmartMoneyOptOutPageViewModel(ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
    {
        this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
    }

    public async Task OptOutAsync()
    {
        await smartMoneyEnrollmentModel.SaveAsync(OptOutValue, System.Threading.CancellationToken.None);
    }
}
