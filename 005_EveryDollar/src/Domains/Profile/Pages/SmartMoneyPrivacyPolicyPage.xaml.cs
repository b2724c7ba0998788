/*
 * Shows a privacy policy in the page's WebView, setting its source to a fixed web address each
 * time the page appears, wrapped in the shared error handler.
 */
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Profile.Pages;

public partial class SmartMoneyPrivacyPolicyPage : ContentPage
{
    public SmartMoneyPrivacyPolicyPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Because this runs in OnAppearing rather than the constructor, each return to the page
        // assigns a new source.
        PopulateWebView();
    }

    private void PopulateWebView()
    {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            WebViewBody.Source = new UrlWebViewSource
            {
                Url = "https://www.budgetco.example/company/policies/privacy-policy",
            };
        });
    }
}
