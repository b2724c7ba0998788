/*
 * Shows the terms-of-use web page in a modal that reloads it on every appearance and closes
 * through a bindable command, using Shell back-navigation when a Shell exists and modal popping
 * otherwise.
 */
using CommunityToolkit.Mvvm.Input;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TermsOfUseModal
{
    public TermsOfUseModal()
    {
        CloseCommand = new AsyncRelayCommand(CloseModalAsync);
        InitializeComponent();
    }

    public IAsyncRelayCommand CloseCommand { get; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on each appearance, so the web view reloads the page every time the modal is shown.
        PopulateWebView();
    }

    private void PopulateWebView()
    {
        var urlSource = new UrlWebViewSource
        {
            Url = "https://www.policies.example/company/policies/terms-of-use"
        };

        WebViewBody.Source = urlSource;
    }

    private async Task CloseModalAsync()
    {
        // With no Shell, close by popping the modal stack directly.
        if (Shell.Current is null)
        {
            await Navigation.PopModalAsync();
            return;
        }

        try
        {
            // ".." goes back one Shell route level; any failure is logged, not rethrown.
            await Shell.Current.GoToAsync("..");
        }
        catch (System.Exception e)
        {
            e.LogException();
        }
    }
}
