/*
 * Presents one recommendation model to a details screen. Text, status label, icon, colours and CTA
 * state are computed from the model on every read. The two margins are copied into fields at
 * construction and can be changed through their public setters. The primary and secondary CTAs
 * send a route string to NavigateToRouteAsync, which turns it into a tab, an authenticated web
 * view, a shell route or the "Next" step. "Next" moves the status from Committed to Completed and
 * opens the celebration page, or otherwise moves it to Committed. Commit, Nope and
 * UpdateMarginAsync write straight to the model, and model changes to status or margins re-raise
 * the status and CTA bindings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public class RecommendationDetailsViewModel : ObservableObject
    {
        private readonly IErrorHandler errorHandler;
        private readonly INavigationService navigationService;
        private readonly IRecommendationModel recommendation;
        /// <summary>
        /// Editable copy of the model's monthly margin, seeded in the constructor;
        /// UpdateMarginAsync sends this value, together with oneTimeMargin, back to the model.
        /// </summary>
        private decimal? monthlyMargin;
        private decimal? oneTimeMargin;
        public RecommendationDetailsViewModel(
            IErrorHandler errorHandler,
            INavigationService navigationService,
            IRecommendationModel recommendation)
        {
            this.errorHandler = errorHandler;
            this.navigationService = navigationService;
            this.recommendation = recommendation;

            MonthlyMargin = this.recommendation.MonthlyMargin;
            OneTimeMargin = this.recommendation.OneTimeMargin;

            this.recommendation.PropertyChanged += OnModelPropertyChanged;
        }

        // Simple passthrough properties
        public string Title => recommendation.Title;
        public List<TextContentElement> Description => recommendation.Description;
        public string ConvinceUnitUri => recommendation.ConvinceUnitUri;
        public string DeclineUnitUri => recommendation.DeclineUnitUri;

        public decimal? MonthlyMargin
        {
            get => monthlyMargin;
            set => SetProperty(ref monthlyMargin, value);
        }

        public decimal? OneTimeMargin
        {
            get => oneTimeMargin;
            set => SetProperty(ref oneTimeMargin, value);
        }

        // Business logic properties
        public bool IsMonthly => MonthlyMargin is not null && MonthlyMargin.Value != 0;
        /// <summary>
        /// A margin counts only when it has a value other than zero, so a negative margin counts
        /// too; IsEditable is true when either the monthly or the one-time margin counts.
        /// </summary>
        public bool IsOneTime => OneTimeMargin is not null && OneTimeMargin.Value != 0;
        public bool IsEditable => IsMonthly || IsOneTime;

        /// <summary>
        /// Hidden for Mindset and Unavailable recommendations and shown for every other type.
        /// </summary>
        public bool ShowRecommendationTypeLabel => recommendation.RecommendationType != RecommendationType.Mindset &&
                                                   recommendation.RecommendationType != RecommendationType.Unavailable;

        /// <summary>
        /// Monthly wins when both margins count; for example MonthlyMargin 0 and OneTimeMargin 150
        /// gives "to debt this month", and both null gives "Mindset".
        /// </summary>
        public string Label => IsMonthly ? "to debt each month" :
                              IsOneTime ? "to debt this month" :
                              "Mindset";

        /// <summary>
        /// A null status falls to the discard arm, as do Declined and any other value, so all of
        /// them read "Not Started".
        /// </summary>
        public string Status => recommendation.Status switch
        {
            RecommendationTaskStatus.Committed => "In Progress",
            RecommendationTaskStatus.Completed => "Completed",
            _ => "Not Started"
        };

        /// <summary>
        /// Only Completed gets the primary action colour; every other status, including null, uses
        /// the body text colour.
        /// </summary>
        public RdsColors StatusTextColor =>
            recommendation.Status == RecommendationTaskStatus.Completed
                ? RdsColors.PrimaryActionDefault
                : RdsColors.BodyTextDarkBackground;

        public string StatusIcon => recommendation.Status switch
        {
            RecommendationTaskStatus.Committed => "refresh_filled",
            RecommendationTaskStatus.Completed => "check_filled",
            _ => "lock_filled"
        };

        public RdsColors StatusIconColor => recommendation.Status switch
        {
            RecommendationTaskStatus.Committed => RdsColors.AccentUtilityInformational2,
            RecommendationTaskStatus.Completed => RdsColors.PrimaryActionDefault,
            _ => RdsColors.BodyTextDarkBackground,
        };

        public string PrimaryCtaText
        {
            get
            {
                // First try to get CTA text from the content element
                var primaryCta = recommendation.PrimaryCta;
                // Content that is null, empty or only whitespace is treated as absent and falls
                // through to the status-based default.
                if (primaryCta != null && !string.IsNullOrWhiteSpace(primaryCta.Content))
                {
                    return primaryCta.Content;
                }
                // GetValueOrDefault compares a null status as the enum's default value; a
                // committed recommendation offers "Mark Complete" and anything else "Commit",
                // matching what GoToNextState does with the "Next" route.
                return recommendation.Status.GetValueOrDefault() == RecommendationTaskStatus.Committed ? "Mark Complete" : "Commit";
            }
        }

        /// <summary>
        /// The CTA area is hidden only for a completed recommendation, the state in which
        /// GoToNextState makes no change.
        /// </summary>
        public bool ShowCtaContainer => !(recommendation.Status.GetValueOrDefault() == RecommendationTaskStatus.Completed);
        public string SecondaryCtaText => recommendation.SecondaryCta?.Content;

        public bool ShowSecondaryCta
        {
            get
            {
                // The checks mirror ExecuteSecondaryCtaAsync: the button is shown only when it has
                // both visible text and a non-blank route, so a shown button does not reach the
                // invalid-route error.
                if (recommendation.Status.GetValueOrDefault() == RecommendationTaskStatus.Completed)
                    return false;

                var secondaryCta = recommendation.SecondaryCta;
                if (secondaryCta == null) return false;
                if (string.IsNullOrWhiteSpace(secondaryCta.Content)) return false;
                if (string.IsNullOrWhiteSpace(secondaryCta.Route)) return false;
                return true;
            }
        }

        public string Id => recommendation.Id;

        // Commands
        public async Task ExecutePrimaryCtaAsync()
        {
            // Use route from content element if available, otherwise use designated routes
            var primaryCtaRoute = recommendation.PrimaryCta?.Route;
            // A missing or blank route maps to "Next", so a recommendation without a CTA route
            // steps through its status instead of navigating.
            if (string.IsNullOrWhiteSpace(primaryCtaRoute))
            {
                await NavigateToRouteAsync("Next");
            }
            else
            {
                await NavigateToRouteAsync(primaryCtaRoute);
            }
        }

        public async Task ExecuteSecondaryCtaAsync()
        {
            var secondaryRoute = recommendation.SecondaryCta?.Route;
            if (string.IsNullOrWhiteSpace(secondaryRoute))
            {
                // No navigation happens; the blank route is reported to the error handler as an
                // InvalidNavigationException.
                await errorHandler.HandleErrorAsync(
                    new Microsoft.Maui.Controls.InvalidNavigationException("Secondary CTA route is invalid"));
            }
            else
            {
                await NavigateToRouteAsync(secondaryRoute);
            }
        }

        /// <summary>
        /// Unlike the CTA paths, Commit, Nope and UpdateMarginAsync do not catch, so a failed
        /// update propagates to the caller, and none of them can be cancelled.
        /// </summary>
        public async Task Commit()
        {
            await recommendation.UpdateRecommendationAsync(new UpdateRecommendationContract()
            {
                Status = RecommendationTaskStatus.Committed
            }, CancellationToken.None);
        }

        public async Task Nope()
        {
            await recommendation.UpdateRecommendationAsync(new UpdateRecommendationContract()
            {
                Status = RecommendationTaskStatus.Declined
            }, CancellationToken.None);
        }

        /// <summary>
        /// Sends only the two margins held by this view model, including any values set through the
        /// public setters.
        /// </summary>
        public async Task UpdateMarginAsync()
        {
            await recommendation.UpdateRecommendationAsync(new UpdateRecommendationContract()
            {
                OneTimeMargin = OneTimeMargin,
                MonthlyMargin = MonthlyMargin
            }, CancellationToken.None);
        }

        /// <summary>
        /// Only Status, MonthlyMargin and OneTimeMargin changes are forwarded; changes to other
        /// model properties, such as Title or the CTA content, raise nothing here.
        /// </summary>
        private void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Notify dependent properties when the model changes
            if (e.PropertyName is nameof(IRecommendationModel.Status) or nameof(IRecommendationModel.MonthlyMargin) or nameof(IRecommendationModel.OneTimeMargin))
            {
                OnPropertyChanged(nameof(Status));
                OnPropertyChanged(nameof(StatusTextColor));
                OnPropertyChanged(nameof(StatusIcon));
                OnPropertyChanged(nameof(StatusIconColor));
                OnPropertyChanged(nameof(PrimaryCtaText));
                OnPropertyChanged(nameof(ShowCtaContainer));
                OnPropertyChanged(nameof(MonthlyMargin));
                OnPropertyChanged(nameof(OneTimeMargin));
            }
        }
        /// <summary>
        /// Every failure, including one from the status update inside GoToNextState, is caught and
        /// passed to the error handler, so callers of the CTA methods see no exceptions from
        /// navigation.
        /// </summary>
        private async Task NavigateToRouteAsync(string route)
        {
            try
            {
                // Named routes match exactly and case-sensitively: "Budget" becomes the absolute
                // route "//budget", while "budget" falls to the default branch and is passed
                // through unchanged.
                switch (route)
                {
                    case "Next":
                        await GoToNextState();
                        break;
                    case "Budget":
                        await navigationService.GoToAsync("//budget", true);
                        break;
                    case "Transactions":
                        await navigationService.GoToAsync("//transactions", true);
                        break;
                    case "Accounts":
                        await navigationService.GoToAsync("//accounts", true);
                        break;
                    case "Insights":
                        await navigationService.GoToAsync("//insights", true);
                        break;
                    // Any route containing "https" anywhere, in any letter case, opens in the
                    // authenticated modal web view; every other string is handed to the navigation
                    // service as it stands.
                    default:
                        // For HTTPS URLs or other routes, handle appropriately
                        if (route.Contains("https", StringComparison.OrdinalIgnoreCase))
                        {
                            await navigationService.OpenModalAuthenticatedWebViewAsync(route, true);
                        }
                        else
                        {
                            await navigationService.GoToAsync(route, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                await errorHandler.HandleErrorAsync(ex);
            }
        }
        private async Task GoToNextState()
        {
            var recommendationContract = new UpdateRecommendationContract();

            if (recommendation.Status.GetValueOrDefault() == RecommendationTaskStatus.Committed)
            {
                recommendationContract.Status = RecommendationTaskStatus.Completed;
                // The status write and the celebration navigation run concurrently, so the page
                // opens without waiting for the update; both must finish before this returns, and
                // a failure in either is rethrown here and caught by NavigateToRouteAsync.
                await Task.WhenAll( recommendation.UpdateRecommendationAsync(recommendationContract, CancellationToken.None),
                    GoToCelebrationPage());
            }
            else if (recommendation.Status.GetValueOrDefault() != RecommendationTaskStatus.Completed)
            {
                // Any status other than Committed or Completed, such as not started, declined or
                // null, moves to Committed; a completed recommendation sends nothing.
                recommendationContract.Status = RecommendationTaskStatus.Committed;

                await recommendation.UpdateRecommendationAsync(recommendationContract, CancellationToken.None);
            }
        }

        private async Task GoToCelebrationPage()
        {
            // Built from nameof, so renaming the page class or its RecommendationId property
            // changes the route string; the result is
            // RecommendationCelebrationPage?RecommendationId= followed by the id.
            var route = $"{nameof(EveryDollar.Domains.SmartMoney.Pages.Recommendations.RecommendationCelebrationPage)}?{nameof(EveryDollar.Domains.SmartMoney.Pages.Recommendations.RecommendationCelebrationPage.RecommendationId)}={recommendation.Id}";

            await navigationService.GoToAsync(route, true);
        }
    }
}
