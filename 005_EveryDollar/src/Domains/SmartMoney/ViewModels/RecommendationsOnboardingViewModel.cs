/*
 * Walks the recommendations model's list one item at a time during onboarding, wrapping the item
 * at currentIndex in a new RecommendationDetailsViewModel and showing its 1-based position. The
 * first item is set up in the constructor if the list already has entries, otherwise on the first
 * Recommendations change. After that, hasLoaded stops later list changes from resetting the
 * position. Commit and Nope act on the current item, and MoveToNextRecommendation advances until
 * it passes the end, where it loads committed simulations instead. Dispose removes the model
 * subscription.
 */
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public sealed class RecommendationsOnboardingViewModel : ObservableObject, IDisposable
    {
        private readonly IErrorHandler errorHandler;
        private readonly INavigationService navigationService;
        private readonly IRecommendationsModel recommendationsModel;
        private readonly ISimulationsModel simulationsModel;
        private int currentIndex;
        private RecommendationDetailsViewModel currentRecommendation;
        private bool hasLoaded;
        private string currentPositionText = string.Empty;

        public RecommendationsOnboardingViewModel(
            IErrorHandler errorHandler,
            INavigationService navigationService,
            IRecommendationsModel recommendationsModel,
            ISimulationsModel simulationsModel)
        {
            this.errorHandler = errorHandler;
            this.navigationService = navigationService;
            this.recommendationsModel = recommendationsModel;
            this.simulationsModel = simulationsModel;

            // Initialize runs before subscribing; with an empty list it leaves
            // CurrentRecommendation null and hasLoaded false, so the handler does the setup later.
            Initialize();
            this.recommendationsModel.PropertyChanged += OnRecommendationsModelPropertyChanged;
        }

        public RecommendationDetailsViewModel CurrentRecommendation
        {
            get => currentRecommendation;
            private set => SetProperty(ref currentRecommendation, value);
        }

        public string CurrentPositionText
        {
            get => currentPositionText;
            private set => SetProperty(ref currentPositionText, value);
        }

        /// <summary>
        /// Requires a current recommendation, which stays null until the list has had at least one
        /// entry.
        /// </summary>
        public async Task CommitAsync()
        {
            await CurrentRecommendation.Commit();
        }

        public async Task NopeAsync()
        {
            await CurrentRecommendation.Nope();
        }

        public async Task MoveToNextRecommendation()
        {
            currentIndex++;
            // With three items, moving from index 2 makes the index 3, so the current item stays
            // on the third and committed simulations load; each further call increments again and
            // loads again.
            if (currentIndex < recommendationsModel.Recommendations.Count)
            {
                UpdateCurrentRecommendation();
            }
            else
            {
                await simulationsModel.LoadCommittedAsync(CancellationToken.None);
            }
        }

        public void Dispose()
        {
            recommendationsModel.PropertyChanged -= OnRecommendationsModelPropertyChanged;
        }

        public bool IsLastRecommendation()
        {
            // True only after the index has passed the end, not while the last item is shown: with
            // three items, "3 OF 3" is index 2 and returns false.
            return currentIndex >= recommendationsModel.Recommendations.Count;
        }

        private void Initialize()
        {
            UpdateCurrentRecommendation();
        }

        private void OnRecommendationsModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IRecommendationsModel.Recommendations) && !hasLoaded)
            {
                currentIndex = 0;
                UpdateCurrentRecommendation();
            }
        }

        private void UpdateCurrentRecommendation()
        {
            if (recommendationsModel.Recommendations.Count == 0)
            {
                return;
            }

            CurrentRecommendation = recommendationsModel.Recommendations[currentIndex].ToRecommendationDetailsViewModel(errorHandler, navigationService);
            // Index 0 of five items gives "1 OF 5".
            CurrentPositionText = $"{currentIndex + 1} OF {recommendationsModel.Recommendations.Count}";
            hasLoaded = true;
        }
    }
}
