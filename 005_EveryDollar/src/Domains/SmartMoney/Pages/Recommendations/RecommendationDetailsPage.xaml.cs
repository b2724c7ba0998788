/*
 * A details page that gets a recommendation id from a navigation query parameter and, when it
 * appears, finds that recommendation in the shared recommendations model to build its view model.
 * Two commands pass primary and secondary call-to-action taps to that view model, with the app's
 * error handling around them.
 */
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

[QueryProperty(nameof(RecommendationId), nameof(RecommendationId))]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RecommendationDetailsPage : ContentPage
{
    /// <summary>
    /// These are field initializers, so Startup.ServiceProvider must already be built when the page
    /// is constructed.
    /// </summary>
    private readonly IErrorHandler errorHandler = Startup.ServiceProvider.GetRequiredService<IErrorHandler>();
    private readonly INavigationService navigationService = Startup.ServiceProvider.GetRequiredService<INavigationService>();
    private readonly IRecommendationsModel recommendationsModel = Startup.ServiceProvider.GetRequiredService<IRecommendationsModel>();

    public RecommendationDetailsPage()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Set from the query parameter of the same name; it can still be null before navigation
    /// supplies it, which Load checks.
    /// </summary>
    public string RecommendationId { get; set; } = null!;

    protected override void OnAppearing()
    {
        base.OnAppearing();
        this.Load();
    }

    private void Load()
    {
        // Builds the view model only once, so later appearances keep the existing one; if no
        // recommendation matches the id, the binding context stays unset.
        if (this.RecommendationId is not null && this.BindingContext is not RecommendationDetailsViewModel)
        {
            var recommendation = this.recommendationsModel.Recommendations.FirstOrDefault(r => r.Id == this.RecommendationId);
            if (recommendation is not null)
            {
                this.BindingContext = new RecommendationDetailsViewModel(this.errorHandler, this.navigationService, recommendation);
            }
        }
    }

    [RelayCommand]
    private async Task OnPrimaryCtaTappedAsync()
    {
        // With no view model bound, a tap does nothing.
        if (this.BindingContext is RecommendationDetailsViewModel vm)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(vm.ExecutePrimaryCtaAsync);
        }
    }

    [RelayCommand]
    private async Task OnSecondaryCtaTappedAsync()
    {
        if (this.BindingContext is RecommendationDetailsViewModel vm)
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(vm.ExecuteSecondaryCtaAsync);
        }
    }
}
