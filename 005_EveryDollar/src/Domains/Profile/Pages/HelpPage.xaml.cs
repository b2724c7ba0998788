/*
 * Shows a help center in a web view, picking one of two site roots from the current user's
 * IsSmartDollar flag.
 */
using EveryDollar.Common.User;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HelpPage : ContentPage
{
    private readonly IUserModel userModel;

    public HelpPage()
    {
        InitializeComponent();

        userModel = Startup.ServiceProvider.GetRequiredService<IUserModel>();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance, so the web view goes back to the root page and reflects the
        // flag's value at that moment.
        PopulateWebView();
    }

    private void PopulateWebView()
    {
        var urlRoot = userModel.IsSmartDollar
            ? "https://smartdollar.help.example/hc/en-us"
            : "https://everydollar.help.example/hc/en-us";
            
        var urlSource = new UrlWebViewSource { Url = urlRoot };
        WebViewBody.Source = urlSource;
    }
}
