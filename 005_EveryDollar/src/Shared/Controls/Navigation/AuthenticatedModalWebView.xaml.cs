/*
 * Shows a web page in a modal, loading the address passed as the Shell query parameter Route,
 * hiding the spinner when a navigation finishes, and closing through a command that pops the
 * modal.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Shared.Controls.Navigation;

[QueryProperty(nameof(Route), nameof(Route))]
public partial class AuthenticatedModalWebView
{
    string route;

    public AuthenticatedModalWebView()
    {
        InitializeComponent();
    }

    public string Route
    {
        get => route;
        set
        {
            route = value;
            // A null or empty route is stored but leaves the current page loaded.
            if (!string.IsNullOrEmpty(route))
            {
                WebView.Source = new UrlWebViewSource { Url = route };
            }
        }
    }

    [RelayCommand]
    private async Task CloseAsync()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => await Navigation.PopModalAsync());
    }
    
    void OnWebViewNavigated(object sender, WebNavigatedEventArgs e)
    {
        SpinnerRef.IsVisible = false;
        SpinnerRef.IsRunning = false;
    }
}
