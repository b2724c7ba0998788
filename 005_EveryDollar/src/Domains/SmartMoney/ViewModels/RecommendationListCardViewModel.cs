/*
 * Shows one recommendation as a list card: its title, a currency string for whichever margin is
 * positive with a matching label, and the user's SmartMoney opt-in flag. The margin properties are
 * copied once through init accessors in the constructor, while ActiveMargin reads the model on
 * each get. Model changes to status or margins re-raise all four margin bindings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public class RecommendationListCardViewModel : ObservableObject
    {
        public RecommendationListCardViewModel(
            IRecommendationModel recommendation,
            ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
        {
            // Both arguments are required; a null model or enrollment model throws
            // ArgumentNullException.
            Recommendation = recommendation ?? throw new ArgumentNullException(nameof(recommendation));
            this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel ?? throw new ArgumentNullException(nameof(smartMoneyEnrollmentModel));
            MonthlyMargin = recommendation.MonthlyMargin;
            OneTimeMargin = recommendation.OneTimeMargin;
            recommendation.PropertyChanged += OnModelPropertyChanged;
        }

        public IRecommendationModel Recommendation { get; }
        private readonly decimal? monthlyMargin;
        private readonly decimal? oneTimeMargin;
        private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;

        public string Title => Recommendation.Title;

        public decimal? MonthlyMargin
        {
            get => monthlyMargin;
            init => SetProperty(ref monthlyMargin, value);
        }

        public decimal? OneTimeMargin
        {
            get => oneTimeMargin;
            init => SetProperty(ref oneTimeMargin, value);
        }

        public string ActiveMargin
        {
            get
            {
                // Monthly takes precedence; a null margin compares as not greater than zero, so
                // null, zero and negative values are skipped, and if both fail the result is null.
                if (Recommendation.MonthlyMargin > 0)
                {
                    return $" {Recommendation.MonthlyMargin:C0}";
                }
                if (Recommendation.OneTimeMargin > 0)
                {
                    // C0 formats in the current culture with no decimals and a leading space, so a
                    // one-time margin of 250.4 with no monthly margin reads " $250" under en-US.
                    return $" {Recommendation.OneTimeMargin:C0}";
                }
                return null;
            }
        }

        public string ActiveMarginType
        {
            get
            {
                // Uses the copied margins rather than the model and requires a value above zero,
                // so negative or null margins both read "Mindset".
                return MonthlyMargin > 0 ? "to debt each month" :
                    OneTimeMargin > 0 ? "to debt this month" :
                    "Mindset";
            }
        }

        public bool IsOptedIntoSmartMoney => smartMoneyEnrollmentModel.IsOptedIn;

        private void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Notify dependent properties when the model changes
            if (e.PropertyName is nameof(IRecommendationModel.Status) or nameof(IRecommendationModel.MonthlyMargin) or nameof(IRecommendationModel.OneTimeMargin))
            {
                OnPropertyChanged(nameof(MonthlyMargin));
                OnPropertyChanged(nameof(OneTimeMargin));
                OnPropertyChanged(nameof(ActiveMargin));
                OnPropertyChanged(nameof(ActiveMarginType));
            }
        }
    }
}
