/*
 * Drives a to-do card that shows one of four views: up to five committed recommendations, a
 * celebration, a celebration with more recommendations available, or an empty state. The
 * constructor subscribes to the recommendations model and starts loading. Later margin or
 * recommendation-list notifications, and LoadDataAsync after loading, call UpdateProperties.
 * UpdateProperties groups recommendations by status, picks a state, switches the visibility flags
 * and link text, and passes change checks to TriggerShimmerIfChanged. Cleanup undoes the
 * subscription and disposes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components
{
    public partial class ToDoViewModel : BaseLoadingViewModel, IToDoViewModel
    {
        private readonly IRecommendationsModel recommendationsModel;
        private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
        /// <summary>
        /// Caps the committed list, so with 7 committed recommendations only the first 5 in the
        /// model's order are kept.
        /// </summary>
        private const int MaxVisibleRecommendations = 5;
        private const string SeeAll = "See All";

        /// <summary>
        /// Replaced by a new list on each update rather than changed in place, so the generated
        /// setter sees a different reference.
        /// </summary>
        [ObservableProperty] private List<IRecommendationModel> committedRecommendations = new();

        [ObservableProperty] private bool isEmptyStateVisible;
        [ObservableProperty] private bool hasCompletedRecommendationsAndAvailableRecommendations;
        [ObservableProperty] private bool isCelebrationStateVisible;
        [ObservableProperty] private bool isCelebrationWithAdditionalRecsStateVisible;
        [ObservableProperty] private bool isRecommendationsStateVisible;
        [ObservableProperty] private string linkText = SeeAll;
        
        private enum ToDoState
        {
            Recommendations,
            Celebration,
            CelebrationWithAdditionalRecs,
            Empty
        }

        public ToDoViewModel(
            IRecommendationsModel recommendationsModel,
            ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
        {
            this.recommendationsModel = recommendationsModel;
            this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
            
            // This handler stays attached until Cleanup removes it.
            this.recommendationsModel.PropertyChanged += OnRecommendationsModelPropertyChanged;
            IsCelebrationWithAdditionalRecsStateVisible = false;
            HasCompletedRecommendationsAndAvailableRecommendations = false;
            
            CommittedRecommendations = new List<IRecommendationModel>();
            
            // Not awaited, so the constructor returns before the initial load completes.
            _ = InitializeAsync();
        }

        private void OnRecommendationsModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to any other property name are ignored and cause no recompute.
            if (e.PropertyName is nameof(IRecommendationsModel.OneTimeMargin) or nameof(IRecommendationsModel.MonthlyMargin) or nameof(IRecommendationsModel.Recommendations))
            {
                UpdateProperties();
            }
        }
        
        public override async Task LoadDataAsync()
        {
            await recommendationsModel.LoadAsync(CancellationSource.Token);
            UpdateProperties();
        }
        
        /// <summary>
        /// Loads without calling UpdateProperties itself, unlike LoadDataAsync.
        /// </summary>
        public async Task LoadDataNoShimmerAsync()
        {
            await recommendationsModel.LoadAsync(CancellationSource.Token);
        }
        
        public string CelebrationText
        {
            get
            {
                // Counts only status Available. Committed and completed items are excluded, so 2
                // Available, 1 Committed and 3 Completed reads "2 other recommendation(s)".
                var remainingRecommendations = recommendationsModel.Recommendations.Count(r => r.Status == RecommendationTaskStatus.Available);
                return $"Nice work! You have {remainingRecommendations} other recommendation(s), too – let’s go find more margin!";
            }
        }
        
        public bool IsOptedIntoSmartMoney => smartMoneyEnrollmentModel.IsOptedIn;
        
        /// <summary>
        /// This text and the two properties below are computed on each read from the opt-in flag.
        /// </summary>
        public string EmptyStateTitleText =>
            smartMoneyEnrollmentModel.IsOptedIn
                ? "Find Ways to Go Faster!"
                : "Welcome to Your To-Do List!";

        public string EmptyStateDescriptionText =>
            smartMoneyEnrollmentModel.IsOptedIn
                ? "Check out our recommendations to accelerate your debt payoff."
                : "You’ll find action items to add in the lessons above.";
        
        public string EmptyStateImageName =>
            smartMoneyEnrollmentModel.IsOptedIn
                ? "to_do_empty_state"
                : "to_do_onboarding_empty_state";

        protected override void UpdateProperties()
        {
            var newCommittedRecommendations = recommendationsModel.Recommendations
                .Where(r => r.Status == RecommendationTaskStatus.Committed).Take(MaxVisibleRecommendations).ToList();
            // Must run before the assignment below, which replaces the old list. SequenceEqual
            // uses default equality and is order-sensitive, so a reordering alone counts as a
            // change.
            var committedChanged = !CommittedRecommendations.SequenceEqual(newCommittedRecommendations);
            // Stores a copy, so the stored list and the local list used for the state check are
            // separate objects.
            CommittedRecommendations = newCommittedRecommendations.ToList();

            var hasCompleted = recommendationsModel.Recommendations.Any(r => r.Status == RecommendationTaskStatus.Completed);
            var hasAvailable = recommendationsModel.Recommendations.Any(r => r.Status == RecommendationTaskStatus.Available);

            // Only whether the capped count is above zero matters here.
            var newState = DetermineState(newCommittedRecommendations.Count, hasCompleted, hasAvailable);

            // The visibility flags are applied here, and the result records whether the state
            // changed for the shimmer check below.
            var stateChanged = UpdateState(newState);

            // Shimmer is requested when the visible committed items changed or the card switched
            // to another state.
            TriggerShimmerIfChanged(() => committedChanged || stateChanged);
            // The flag is set inside this check, so it updates only when the check runs. Example:
            // 1 committed, 1 completed and 0 available gives the Recommendations state. Adding an
            // available item keeps that state but flips the flag from false to true, so this check
            // returns true.
            TriggerShimmerIfChanged(() =>
            {
                var newHasCompletedAndAvailable = recommendationsModel.Recommendations.Any(r => r.Status == RecommendationTaskStatus.Completed) &&
                                                recommendationsModel.Recommendations.Any(r => r.Status == RecommendationTaskStatus.Available);

                if (HasCompletedRecommendationsAndAvailableRecommendations != newHasCompletedAndAvailable)
                {
                    HasCompletedRecommendationsAndAvailableRecommendations = newHasCompletedAndAvailable;
                    return true;
                }

                return false;
            });
            // CelebrationText is computed, not stored, so bindings are told to reread it on every
            // update.
            OnPropertyChanged(nameof(CelebrationText));
            
        }

        /// <summary>
        /// Check order sets the priority. For example, 1 committed, 3 completed and 2 available
        /// still gives Recommendations, while 0 committed, 0 completed and 5 available gives Empty.
        /// </summary>
        private static ToDoState DetermineState(int committedCount, bool hasCompleted, bool hasAvailable)
        {
            if (committedCount > 0)
                return ToDoState.Recommendations;

            if (hasCompleted && hasAvailable)
                return ToDoState.CelebrationWithAdditionalRecs;

            if (!hasCompleted)
                return ToDoState.Empty;

            // Reached only when nothing is committed, something is completed and nothing has
            // status Available, e.g. 0 committed, 4 complete, 0 available.
            return ToDoState.Celebration;
        }

        private bool UpdateState(ToDoState newState)
        {
            // Each branch acts only when its own flag is not already set. A repeat of the current
            // state falls through to return false, and no state-based shimmer follows. Every
            // switch sets all four flags, so only the new state's flag ends up true.
            if (newState == ToDoState.Recommendations && !IsRecommendationsStateVisible)
            {
                IsRecommendationsStateVisible = true;
                IsCelebrationStateVisible = false;
                IsCelebrationWithAdditionalRecsStateVisible = false;
                IsEmptyStateVisible = false;
                LinkText = SeeAll;
                return true;
            }

            if (newState == ToDoState.Celebration && !IsCelebrationStateVisible)
            {
                IsRecommendationsStateVisible = false;
                IsCelebrationStateVisible = true;
                IsCelebrationWithAdditionalRecsStateVisible = false;
                IsEmptyStateVisible = false;
                LinkText = SeeAll;
                return true;
            }

            if (newState == ToDoState.CelebrationWithAdditionalRecs && !IsCelebrationWithAdditionalRecsStateVisible)
            {
                IsRecommendationsStateVisible = false;
                IsCelebrationStateVisible = false;
                IsCelebrationWithAdditionalRecsStateVisible = true;
                IsEmptyStateVisible = false;
                LinkText = SeeAll;
                return true;
            }

            if (newState == ToDoState.Empty && !IsEmptyStateVisible)
            {
                IsRecommendationsStateVisible = false;
                IsCelebrationStateVisible = false;
                IsCelebrationWithAdditionalRecsStateVisible = false;
                IsEmptyStateVisible = true;
                // The empty state is the only one whose link reads differently from SeeAll.
                LinkText = "Find Out How";
                return true;
            }

            // Returned when the requested state is already the visible one.
            return false;
        }

        public void Cleanup()
        {
            // Unsubscribing before Dispose stops model notifications from running UpdateProperties
            // on a disposed instance.
            recommendationsModel.PropertyChanged -= OnRecommendationsModelPropertyChanged;
            Dispose();
        }
    }
}
