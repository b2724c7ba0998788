/*
 * Shows a page whose web view loads a fixed terms-of-use web address each time the page appears.
 */
namespace EveryDollar.Domains.Profile.Pages;

using Microsoft.Maui.Controls;

public partial class TermsOfUsePage : ContentPage
{
    public TermsOfUsePage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Called on every appearance rather than once in the constructor, so each visit assigns
        // the web view a fresh source.
        PopulateWebView();
    }

    private void PopulateWebView()
    {
        WebViewBody.Source = new UrlWebViewSource
        {
            Url = "https://www.budgetcompany.example/company/policies/terms-of-use",
        };
    }
}
