/*
 * Reports whether the loaded user profile holds every answer the SmartMoney opt-in needs, and
 * names the page to open for opting in. The profile model is loaded again on each check, before
 * its fields are read.
 */
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;

namespace EveryDollar.Shared.SmartMoney
{
    public class PersonalizedContentSmartMoneyDomainAdapter : IPersonalizedContentSmartMoneyDomainAdapter
    {
        private readonly IEveryDollarUserProfileModel everyDollarUserProfileModel;

        public PersonalizedContentSmartMoneyDomainAdapter(IEveryDollarUserProfileModel everyDollarUserProfileModel)
        {
            this.everyDollarUserProfileModel = everyDollarUserProfileModel;
        }

        public string SmartMoneyOptInPageUri => "SmartMoneyOptInPage";
        public async Task<bool> IsReadyForSmartMoneyOptInAsync(CancellationToken cancellationToken = default)
        {
            await everyDollarUserProfileModel.LoadAsync(cancellationToken);

            EveryDollarProfile profile = everyDollarUserProfileModel.Profile;

            // A profile that is still absent after loading means not ready, rather than an error.
            if (profile == null) return false;

            // The motivation, the payoff timeframe estimate, its confidence and the daily lesson
            // commitment must all be set; the first unset one returns false.
            if(profile.GetOutOfDebtMotivation == null || !profile.GetOutOfDebtMotivation.HasValue) return false;

            if (profile.DebtPayoffTimeframeEstimate == null || !profile.DebtPayoffTimeframeEstimate.HasValue) return false;
            if (profile.DebtPayoffTimeframeConfidence == null || !profile.DebtPayoffTimeframeConfidence.HasValue) return false;
            if (profile.DailyLessonCommitment == null || !profile.DailyLessonCommitment.HasValue) return false;

            return true;
        }
    }
}
