/*
 * Shows the app's version and build, and opens the terms, privacy or WeldaRex page through Shell
 * when a link is tapped, with one shared flag ignoring taps while a navigation is under way.
 */
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AboutPage : ContentPage
{
    /// <summary>
    /// Shared by all three tap handlers, so a second tap during a pending GoToAsync is ignored.
    /// </summary>
    private bool isOpeningPage;

    public AboutPage()
    {
        InitializeComponent();

        // Version and build are read once, when the page is built.
        BindingContext = new AboutViewModel(
            VersionTracking.CurrentVersion,
            VersionTracking.CurrentBuild);
    }
    
    private async void OnTermsOfUseTapped(object sender, EventArgs e)
    {
        if (isOpeningPage)
        {
            return;
        }

        // Set before awaiting so a repeated tap returns early instead of pushing a duplicate page.
        isOpeningPage = true;
        await Shell.Current.GoToAsync(nameof(TermsOfUsePage));
        isOpeningPage = false;
    }

    private async void OnPrivacyPolicyTapped(object sender, EventArgs e)
    {
        if (isOpeningPage)
        {
            return;
        }

        isOpeningPage = true;
        await Shell.Current.GoToAsync(nameof(PrivacyPolicyPage));
        isOpeningPage = false;
    }

    private async void OnWeldaRexTapped(object sender, EventArgs e)
    {
        if (isOpeningPage)
        {
            return;
        }

        isOpeningPage = true;
        await Shell.Current.GoToAsync(nameof(WeldaRexPage));
        isOpeningPage = false;
    }
}
