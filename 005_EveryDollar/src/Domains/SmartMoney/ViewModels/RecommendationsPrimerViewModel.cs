/*
 * Feeds the recommendations primer screen from the recommendations model: one-time, monthly and
 * total amounts as whole-dollar currency strings, the two counts, and a header stating how many
 * recommendations were found. The handler maps each model property to the bindings that read it. A
 * margin change refreshes its own amount and the total, and a list change refreshes the header and
 * counts. SeeFirstRecommendation opens the onboarding page through the current Shell and reports
 * any failure to the error handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Pages.Recommendations;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public partial class RecommendationsPrimerViewModel : ObservableObject
    {
        private readonly IErrorHandler errorHandler;
        private readonly IRecommendationsModel recommendationsModel;

        public RecommendationsPrimerViewModel(IErrorHandler errorHandler, IRecommendationsModel recommendationsModel)
        {
            this.errorHandler = errorHandler;
            this.recommendationsModel = recommendationsModel;
            this.recommendationsModel.PropertyChanged += OnRecommendationsModelPropertyChanged;
        }

        public string OneTimeRecommendationsAmount => recommendationsModel.OneTimeMargin.ToWholeDollarCurrencyString();
        public string MonthlyRecommendationsAmount => recommendationsModel.MonthlyMargin.ToWholeDollarCurrencyString();
        public string TotalRecommendationsAmount => recommendationsModel.TotalMargin.ToWholeDollarCurrencyString();
        public decimal OneTimeRecommendationsCount => recommendationsModel.OneTimeRecommendationsCount;
        public decimal MonthlyRecommendationsCount => recommendationsModel.MonthlyRecommendationsCount;
        /// <summary>
        /// An empty list gives an empty header; four items give "You found 4 recommendations!".
        /// </summary>
        public string RecommendationsCountHeaderText => recommendationsModel.Recommendations.Count > 0 ? $"You found {recommendationsModel.Recommendations.Count} recommendations!" : string.Empty;

        /// <summary>
        /// No cancellation and no error handling here, so a failed load reaches the caller.
        /// </summary>
        public async Task LoadAsync()
        {
            await recommendationsModel.LoadAsync(CancellationToken.None);
        }

        private void OnRecommendationsModelPropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IRecommendationsModel.Recommendations))
            {
                OnPropertyChanged(nameof(RecommendationsCountHeaderText));
                OnPropertyChanged(nameof(OneTimeRecommendationsCount));
                OnPropertyChanged(nameof(MonthlyRecommendationsCount));
            }
            else if (e.PropertyName == nameof(IRecommendationsModel.OneTimeMargin))
            {
                OnPropertyChanged(nameof(OneTimeRecommendationsAmount));
                OnPropertyChanged(nameof(TotalRecommendationsAmount));
            }
            else if (e.PropertyName == nameof(IRecommendationsModel.MonthlyMargin))
            {
                OnPropertyChanged(nameof(MonthlyRecommendationsAmount));
                OnPropertyChanged(nameof(TotalRecommendationsAmount));
            }
        }

        /// <summary>
        /// The toolkit generates a SeeFirstRecommendationCommand property for the view to bind,
        /// which needs the class to be partial.
        /// </summary>
        [RelayCommand]
        private async Task SeeFirstRecommendation()
        {
            try
            {
                // Pushes a new page instance onto Shell.Current's navigation stack directly,
                // without going through the navigation service.
                await Microsoft.Maui.Controls.Shell.Current.Navigation.PushAsync(new RecommendationsOnboardingPage());
            }
            catch (Exception e)
            {
                await errorHandler.HandleErrorAsync(e);
            }
        }
    }
}
