/*
 * Displays a terms-of-use page in a web view, setting its fixed address each time the page
 * appears, through the shared error handler.
 */
namespace EveryDollar.Domains.Profile.Pages;

using EveryDollar.Shared.ErrorHandling;

public partial class SmartMoneyTermsOfUsePage : ContentPage
{
    public SmartMoneyTermsOfUsePage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Sets the source again on every appearance, after the base handler runs.
        this.PopulateWebView();
    }

    private void PopulateWebView()
    {
        EveryDollarErrorHandler.ExecuteWithErrorHandling(
            () =>
            {
                this.WebViewBody.Source = new UrlWebViewSource
                {
                    Url = "https://www.company.example/company/policies/terms-of-use",
                };
            });
    }
}
