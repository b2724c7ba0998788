/*
 * Loads a fixed web address into an embedded web view each time the page appears.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FeatureRequestPage : ContentPage
{
    public FeatureRequestPage()
    {
        InitializeComponent();
    }
    
    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance rather than once in the constructor, so a fresh source is set
        // whenever the user returns.
        PopulateWebView();
    }
    
    private void PopulateWebView()
    {
        WebViewBody.Source = new UrlWebViewSource {Url = "https://portal.productboard.com/9zfua7km4swsf7gwpaup4sgs/tabs/1-ideas"};
    }
}
