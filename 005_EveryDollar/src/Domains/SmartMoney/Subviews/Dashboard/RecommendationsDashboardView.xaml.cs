using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using System.Runtime.CompilerServices;

namespace EveryDollar.Domains.SmartMoney.Subviews.Dashboard;

/// <summary>
/// Dashboard view component displaying recommendations as a horizontal carousel with title, "See All" link, and recommendation cards.
/// </summary>
public partial class RecommendationsDashboardView : ContentView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RecommendationsDashboardView"/> class.
    /// </summary>
    public RecommendationsDashboardView()
    {
        // Builds the XAML tree, whose tap behaviours bind by x:Reference to this view's generated
        // GoToListPageCommand and GoToDetailsPageCommand.
        InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the collection of recommendations to display.
    /// </summary>
    public static readonly BindableProperty RecommendationsProperty =
        BindableProperty.Create(
            nameof(Recommendations),
            typeof(IEnumerable<IRecommendationModel>),
            typeof(RecommendationsDashboardView),
            new List<IRecommendationModel>(),
            BindingMode.OneWay);

    /// <summary>
    /// Gets or sets the collection of recommendations to display.
    /// </summary>
    public IEnumerable<IRecommendationModel>? Recommendations
    {
        // May return null if a binding sets null; the carousel's IsVisible converter hides it for
        // null or empty.
        get => (IEnumerable<IRecommendationModel>?)GetValue(RecommendationsProperty);
        set => SetValue(RecommendationsProperty, value);
    }

    /// <summary>
    /// Navigates to the SmartMoves list page.
    /// </summary>
    [RelayCommand]
    private async Task GoToListPage()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                // Relative route; the route name must match the one registered with Shell or
                // GoToAsync throws, which the error handler then catches.
                await Shell.Current.GoToAsync("SmartMovesPage");
            }
        );
    }

    /// <summary>
    /// Navigates to the recommendation details page.
    /// </summary>
    /// <param name="recommendation">The recommendation to view details for.</param>
    [RelayCommand]
    private async Task GoToDetailsPage(RecommendationModel recommendation)
    {
        // A null parameter, for example when a template item is not a RecommendationModel, is
        // ignored instead of navigating with an empty id.
        if (recommendation is null)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                // The Id is appended to the query string unencoded, so it must already be
                // URL-safe; "RecommendationDetailsPage" must be a registered Shell route.
                await Shell.Current.GoToAsync("RecommendationDetailsPage" +
                                            $"?RecommendationId={recommendation.Id}");
            }
        );
    }
}
