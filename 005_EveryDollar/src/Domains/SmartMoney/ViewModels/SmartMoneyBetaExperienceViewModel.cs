/*
 * Lets the user leave the SmartMoney beta: LeaveBetaExperienceAsync saves the opt-out value false
 * through the enrollment model, without cancellation. IsVerified is a separate bindable flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public class SmartMoneyBetaExperienceViewModel : ObservableObject
    {
        private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
        private const bool OptOutValue = false;

        public SmartMoneyBetaExperienceViewModel(ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
        {
            this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
        }

        private bool isVerified;

        public bool IsVerified
        {
            get { return isVerified; }
            set { SetProperty(ref isVerified, value); }
        }

        private async Task SetSmartMoneyDisabledAsync()
        {
            await smartMoneyEnrollmentModel.SaveAsync(OptOutValue, CancellationToken.None);
        }

        /// <summary>
        /// A failed save is not caught here and propagates to the caller.
        /// </summary>
        public async Task LeaveBetaExperienceAsync()
        {
            await SetSmartMoneyDisabledAsync();
        }
    }
}
