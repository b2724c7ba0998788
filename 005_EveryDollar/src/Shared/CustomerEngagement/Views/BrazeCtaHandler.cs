/*
 * Routes a tap on a Braze content card. The click is logged, then the card's URL is parsed and
 * either opened in a browser or handed to the app's deep-link service. Unparseable URLs are logged
 * as errors, and any exception during routing is logged and reported to the user with an alert.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Microsoft.Maui.Controls;
using EveryDollar.Events;

namespace EveryDollar.Shared.CustomerEngagement.Views;

/// <summary>
/// Provides helpers for opening the Braze CTA URL as a link, in-app, or deep link.
/// </summary>
public static class BrazeCtaHandler
{
    public static async void OnBrazeCtaTapped(this ITappableCardViewModel tappableCardViewModel)
    {
        try
        {
            // Logged before the URL check, so taps on cards that have no URL still count as
            // clicks.
            tappableCardViewModel.LogClick();

            if (string.IsNullOrEmpty(tappableCardViewModel.ClickUrl))
            {
                return;
            }

            await HandleBrazeCtaTapped(tappableCardViewModel);
        }
        catch (Exception e)
        {
            e.LogException();
            await Application.Current?.MainPage!.DisplayAlert(AlertMessage.RomanticLinkError, "OK")!;
        }
    }

    /// <summary>
    /// Determines if the cta_url is deeplink or an external link and handles routing.
    /// </summary>
    private static async Task HandleBrazeCtaTapped(ITappableCardViewModel tappableCardViewModel)
    {
        var success = Uri.TryCreate(tappableCardViewModel.ClickUrl, UriKind.RelativeOrAbsolute, out var ctaUri);

        // Only the https scheme opens a browser; an absolute URI with any other scheme, including
        // http, falls through to deep-link handling.
        if (success && ctaUri!.Scheme == Uri.UriSchemeHttps)
        {
            await HandleWebLink(tappableCardViewModel, ctaUri);
            return;
        }

        // TryCreate leaves the out value null when parsing fails, so this branch catches malformed
        // URLs.
        if (ctaUri == null)
        {
            new BrazeCtaUrlInvalid { CtaUrl = tappableCardViewModel.ClickUrl! }.LogError();
            return;
        }

        await HandleDeepLink(ctaUri);
    }

    private static async Task HandleDeepLink(Uri ctaUri)
    {
        var deepLinkService = Startup.ServiceProvider.GetRequiredService<IDeepLinkService>();
        var deepLink = DeepLink.FromString(ctaUri.OriginalString);

        // The query string is followed only when the service accepts the route.
        if (deepLinkService.RegisterDeepLink(deepLink.Route))
        {
            await deepLinkService.CheckAndFollowDeepLink(deepLink.QueryString);
        }
    }

    private static async Task HandleWebLink(ITappableCardViewModel tappableCardViewModel, Uri ctaUri)
    {
        // True opens the page in the platform's preferred in-app browser where one exists; any
        // other value opens the external browser app.
        var launchMode = tappableCardViewModel.OpenUrlInInsideApp switch
        {
            true => BrowserLaunchMode.SystemPreferred,
            _ => BrowserLaunchMode.External
        };

        await Browser.OpenAsync(ctaUri, launchMode);
    }
}
