namespace EveryDollar.Domains.Profile.Pages;

using Microsoft.Maui.Controls;

/// <summary>
/// The privacy policy under the About page, shown like its terms of use.
/// </summary>
public partial class PrivacyPolicyPage : ContentPage
{
    public PrivacyPolicyPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        WebViewBody.Source = new UrlWebViewSource
        {
            Url = "https://www.budgetapp.example/company/policies/privacy-policy",
        };
    }
}
