/*
 * Shows a web page and reports one outcome through a callback. A navigation to a URL starting with
 * the expected prefix is cancelled, and that URL is passed on. The cancel button, or back with no
 * history, passes null. While the page is visible, the Android soft keyboard is set to resize, and
 * it returns to pan when the page disappears.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using System;
using EveryDollar.Platforms.Android.Helpers;

namespace EveryDollar.Shared.Authentication.Views;

public partial class WebViewPage : ContentPage
{
    private readonly string expectedRedirectPrefix;

    private readonly Action<string> onComplete;

    public WebViewPage(Uri targetUrl, string successUriPrefix, Action<string> onComplete)
    {
        expectedRedirectPrefix = successUriPrefix ?? string.Empty;
        this.onComplete = onComplete ?? throw new ArgumentNullException(nameof(onComplete));
        
        InitializeComponent();
        
        WebViewRef.Source = targetUrl?.AbsoluteUri ?? throw new ArgumentNullException(nameof(targetUrl));
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        AndroidSoftInputHelpers.SetSoftInputResize();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        AndroidSoftInputHelpers.SetSoftInputPan();
    }

    protected override bool OnBackButtonPressed()
    {
        // Back first steps through the web history and only ends the flow when there is nothing
        // left to go back to.
        if (WebViewRef.CanGoBack)
        {
            WebViewRef.GoBack();
            return true;
        }

        onComplete(null);
        return true;
    }

    private void OnCancelButtonPressed(object sender, EventArgs e)
    {
        onComplete(null);
    }

    private void OnWebViewNavigating(object sender, WebNavigatingEventArgs e)
    {
        // The prefix is compared ignoring case, and cancelling keeps the web view from loading the
        // redirect target before the callback receives the URL.
        if (e.Url.StartsWith(expectedRedirectPrefix, StringComparison.OrdinalIgnoreCase))
        {
            e.Cancel = true;
            onComplete(e.Url);
        }
    }
}
