/*
 * Reports the user's bank choice or cancellation by publishing an AddBankAccessTokenEvent through
 * the app's pub/sub, with this page's type as the source, so subscribers handle both outcomes.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.BankConnect.IntegrationEvents;
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Domains.Common.Pages;
using EveryDollar.Domains.Common.Services.Interfaces;
using EveryDollar.Services;

namespace EveryDollar.Domains.BankConnect.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InstitutionSearchPage : ContentPage
{
    public InstitutionSearchPage()
    {
        InitializeComponent();
    }

    [RelayCommand]
    private async Task OnSelectInstitutionTappedAsync(object obj)
    {
        // A tap whose parameter is not an InstitutionViewModel publishes nothing.
        if (obj is InstitutionViewModel sender)
        {
            await App.Instance.PubSub.PublishAsync(new AddBankAccessTokenEvent
            {
                Institution = sender.Institution,
                SourcePage = this.GetType()
            });
        }
    }

    [RelayCommand]
    private async Task OnCancelAsync()
    {
        // Cancelling sends the same event type with OperationCanceled set and no Institution.
        await App.Instance.PubSub.PublishAsync(new AddBankAccessTokenEvent
        {
            OperationCanceled = true,
            SourcePage = this.GetType()
        });
    }
}
