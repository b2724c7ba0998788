/*
 * Decides when a user should be offered SmartMoney enrollment and announces it through an event.
 * Callers subscribe to the event and then call TriggerEligibleEvent. Eligibility combines the
 * user's tier, their enrollment state, a feature switch, stored settings and budget history. After
 * raising the event, the service records that the offer was seen, which makes later eligibility
 * checks fail.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Common.User;
using System;
using System.Threading.Tasks;

namespace EveryDollar.Shared.SmartMoney
{
    public class SmartMoneyEligibilityService : ISmartMoneyEligibilityService
    {
        private readonly IAppFeatures appFeatures;
        private readonly IBudgetsModel budgetsModel;
        private readonly ISettingsRepository settingsRepository;
        private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
        private readonly IUserModel userModel;

        public SmartMoneyEligibilityService(IAppFeatures appFeatures, IBudgetsModel budgetsModel, ISettingsRepository settingsRepository,
            ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel, IUserModel userModel)
        {
            this.appFeatures = appFeatures;
            this.budgetsModel = budgetsModel;
            this.settingsRepository = settingsRepository;
            this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
            this.userModel = userModel;
        }

        /// <summary>
        /// Every condition must hold; for example, a premium, non-SmartDollar user with two
        /// consecutive budgets fails until a third budget exists.
        /// </summary>
        private bool IsEligible => userModel is { IsPremium: true, IsSmartDollar: false } && !smartMoneyEnrollmentModel.IsOptedIn && appFeatures.IsSmartMoneyOptInEnabled 
            && !settingsRepository.HasSeenSmartMoneyEnrollmentOpportunity && budgetsModel.CountOfConsecutiveBudgets >= 3 && settingsRepository.NotificationsEnabled;

        public event EventHandler<EventArgs> BecameEligibleForSmartMoney;

        public async Task TriggerEligibleEvent()
        {
            // With no subscriber nothing happens, so the seen flag stays unset and the offer
            // remains available to a later call.
            if (IsEligible && BecameEligibleForSmartMoney != null)
            {
                await Task.Delay(500).ContinueWith(_ =>
                {
                    BecameEligibleForSmartMoney?.Invoke(this, EventArgs.Empty);
                    // Recording the offer as seen after the event is raised makes IsEligible false
                    // for later calls.
                    SetHasSeenSmartMoneyEnrollmentOpportunity();
                });
            }
        }

        private void SetHasSeenSmartMoneyEnrollmentOpportunity()
        {
            settingsRepository.SetHasSeenSmartMoneyEnrollmentOpportunity(true);
        }
    }
}
