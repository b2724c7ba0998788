/*
 * Serves the onboarding results screen the recommendations model's committed figures: one-time,
 * monthly and total amounts as whole-dollar currency strings, and the committed one-time and
 * monthly counts. Each value is read from the model on every get. LoadAsync asks the model to
 * load, and the constructor's subscription re-raises all five bindings when the model reports its
 * list or committed margins changing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public sealed class RecommendationsOnboardingResultsPageViewModel : ObservableObject
    {
        private readonly IRecommendationsModel recommendationsModel;

        public RecommendationsOnboardingResultsPageViewModel(IRecommendationsModel recommendationsModel)
        {
            this.recommendationsModel = recommendationsModel;
            // Subscribed in the constructor, so the handler is in place before any LoadAsync call
            // and sees the changes the model raises.
            this.recommendationsModel.PropertyChanged += OnRecommendationsModelPropertyChanged;
        }

        public string CommittedOneTimeRecommendationsAmount => recommendationsModel.CommittedOneTimeMargin.ToWholeDollarCurrencyString();
        public string CommittedMonthlyRecommendationsAmount => recommendationsModel.CommittedMonthlyMargin.ToWholeDollarCurrencyString();
        public string CommittedTotalRecommendationsAmount => recommendationsModel.CommittedTotalMargin.ToWholeDollarCurrencyString();
        public decimal CommittedOneTimeRecommendationsCount => recommendationsModel.CommittedOneTimeRecommendationsCount;
        public decimal CommittedMonthlyRecommendationsCount => recommendationsModel.CommittedMonthlyRecommendationsCount;

        /// <summary>
        /// Runs without cancellation and has no error handling here, so a failed load propagates to
        /// the caller.
        /// </summary>
        public async Task LoadAsync()
        {
            await recommendationsModel.LoadAsync(CancellationToken.None);
        }
        private void OnRecommendationsModelPropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A Recommendations change refreshes these values, and so do the committed margins,
            // which the model updates after raising Recommendations.
            // CommittedTotalRecommendationsAmount is re-raised together with the other
            // amounts.
            if (e.PropertyName is nameof(IRecommendationsModel.Recommendations)
                or nameof(IRecommendationsModel.CommittedMonthlyMargin)
                or nameof(IRecommendationsModel.CommittedOneTimeMargin))
            {
                // Any one of the three matching events raises all five, so a single load may
                // notify a binding several times.
                OnPropertyChanged(nameof(CommittedMonthlyRecommendationsCount));
                OnPropertyChanged(nameof(CommittedOneTimeRecommendationsCount));
                OnPropertyChanged(nameof(CommittedMonthlyRecommendationsAmount));
                OnPropertyChanged(nameof(CommittedOneTimeRecommendationsAmount));
                OnPropertyChanged(nameof(CommittedTotalRecommendationsAmount));
            }
        }
    }
}
