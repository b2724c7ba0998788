/*
 * Shows one recommendation card and opens that recommendation's details page when tapped. When the
 * binding context is a raw recommendation, the view wraps it in a card view model, using an
 * enrollment model from the app's service provider. It then swaps the binding context to that view
 * model. The tap command runs navigation through the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.SmartMoney.Subviews.Recommendations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationListCardView : Grid
    {
        public RecommendationListCardViewModel? ViewModel 
        { 
            get; 
            private set; 
        }

        public RecommendationListCardView()
        {
            InitializeComponent();
            BindingContextChanged += OnBindingContextChanged;
        }

        private void OnBindingContextChanged(object? sender, EventArgs e)
        {
            // Handle IRecommendationModel binding context
            if (BindingContext is IRecommendationModel recommendation)
            {
                var smartMoneyModel = Startup.ServiceProvider.GetRequiredService<EveryDollar.Common.SmartMoney.ISmartMoneyEnrollmentModel>();
                ViewModel = new RecommendationListCardViewModel(recommendation, smartMoneyModel);
                // Reassigning the context raises BindingContextChanged again, and that second pass
                // takes the view-model branch below.
                BindingContext = ViewModel;
            }
            else if (BindingContext is RecommendationListCardViewModel viewModel)
            {
                ViewModel = viewModel;
            }
        }

        /// <summary>
        /// The toolkit strips the "On" prefix and "Async" suffix, so XAML binds to
        /// GoToDetailsPageTappedCommand.
        /// </summary>
        [RelayCommand]
        private async Task OnGoToDetailsPageTappedAsync()
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                await GoToDetailsPageAsync();
            });
        }

        private async Task GoToDetailsPageAsync()
        {
            // A null or unwrapped context does nothing, so no navigation happens.
            if (BindingContext is not RecommendationListCardViewModel viewModel)
            {
                return;
            }
            
            // The leading "///" makes this an absolute Shell route, and the recommendation's Id
            // travels as a query parameter.
            await Shell.Current.GoToAsync($"///dashboard/RecommendationDetailsPage?RecommendationId={viewModel.Recommendation.Id}");
        }
    }
}
