/*
 * Displays a privacy policy web page in a web view each time the page appears, and closes through
 * a command that navigates back with Shell or, when no Shell is active, pops the modal stack.
 */
using Lorrivik.Logging.Loggers;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace EveryDollar.Domains.Profile.Pages;

public partial class PrivacyPolicyModal : ContentPage
{
    public PrivacyPolicyModal()
    {
        CloseCommand = new AsyncRelayCommand(CloseModalAsync);

        InitializeComponent();
    }

    public IAsyncRelayCommand CloseCommand { get; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The source is reassigned on every appearance, so the page reloads whenever it is shown
        // again.
        PopulateWebView();
    }

    void PopulateWebView()
    {
        WebViewBody.Source = new UrlWebViewSource
        {
            Url = "https://www.budgetapp.example/company/policies/privacy-policy"
        };
    }

    private async Task CloseModalAsync()
    {
        // Without a Shell, the page can only be closed by popping the modal stack.
        if (Shell.Current == null)
        {
            await Navigation.PopModalAsync();
            return;
        }

        try
        {
            // A Shell navigation failure is logged instead of thrown, and the page stays open.
            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
    }
}
