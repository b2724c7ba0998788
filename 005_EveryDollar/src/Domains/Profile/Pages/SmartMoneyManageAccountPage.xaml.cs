/*
 * Shows an external account-management site in a WebView, setting its address each time the page
 * appears, and lets the back button step back through web history before leaving the page through
 * Shell navigation.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics;

namespace EveryDollar.Domains.Profile.Pages;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SmartMoneyManageAccountPage : ContentPage
{
    private const string ManageAccountUrl = "https://account.budget-account.example/";

    public SmartMoneyManageAccountPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        PopulateWebView();
    }

    private void PopulateWebView()
    {
        var urlSource = new UrlWebViewSource
        {
            Url = ManageAccountUrl
        };

        WebViewBody.Source = urlSource;
    }

    private async void OnBackButtonClicked(object sender, EventArgs e)
    {
        if (WebViewBody.CanGoBack)
        {
            WebViewBody.GoBack();
        }
        else
        {
            // "..": pops this page off the Shell stack, reached only when the WebView has no
            // earlier page.
            await Shell.Current.GoToAsync("..");
        }
    }
}
