using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Android.Webkit;
using System.Collections.Generic;

namespace EveryDollar.Shared.Handlers;

public class AuthenticatedWebViewHandler : Microsoft.Maui.Handlers.WebViewHandler
{
    public AuthenticatedWebViewHandler() : base(PropertyMapper)
    {
    }

    /// <summary>
    /// Only URL sources get the bearer header; HTML or other sources fall through to the stock
    /// mapping.
    /// </summary>
    private static void MapAuthenticatedSource(WebViewHandler handler, Microsoft.Maui.Controls.WebView webView)
    {
        if (webView.Source is not UrlWebViewSource urlWebViewSource)
        {
            MapSource(handler, webView);
            return;
        }

        var url = urlWebViewSource.Url;
        // The token is read at each load, so every navigation to a new Source sends the current
        // one.
        var idToken = GetIdToken();

        Dictionary<string, string> headers = new()
        {
            { "Authorization", $"Bearer {idToken}" }
        };

        // The header is sent only with this first request, not with links the page opens later.
#if ANDROID
        handler.PlatformView.LoadUrl(url, headers);
#endif
    }

    /// <summary>
    /// Based on the stock mapper with only Source replaced, so every other WebView property keeps
    /// its default mapping.
    /// </summary>
    public static IPropertyMapper<Microsoft.Maui.Controls.WebView, WebViewHandler> PropertyMapper = new PropertyMapper<Microsoft.Maui.Controls.WebView, WebViewHandler>(Microsoft.Maui.Handlers.WebViewHandler.Mapper)
    {
        [nameof(Microsoft.Maui.Controls.WebView.Source)] = MapAuthenticatedSource
    };

    private static string GetIdToken()
    {
        // Fails with an exception if no IAuthService is registered.
        var authService = Startup.ServiceProvider.GetRequiredService<IAuthService>();
        return authService.GetIdToken();
    }

}
