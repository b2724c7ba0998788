/*
 * Registers the authentication service, outage service, OpenID client and the browser used by the
 * OpenID client as singletons, so every consumer shares one AuthService with its in-memory tokens
 * and refresh state.
 */
using EveryDollar.Common;
using EveryDollar.Configuration;
using EveryDollar.Shared.Authentication.Views;
using EveryDollar.Shared.LocalStorage;
using EveryDollar.Shared.Outage;
using EveryDollar.Shared.Providers;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Authentication;

public static class AuthenticationServiceCollectionExtensions
{
    public static void AddAuthenticationServices(this IServiceCollection services)
    {
        services.AddSingleton<IAuthService, AuthService>();
        services.AddSingleton<IOutageService, OutageService>();
        services.AddSingleton<IEveryDollarOpenIdClient, EveryDollarOpenIdClient>();
        services.AddSingleton<IdentityModel.OidcClient.Browser.IBrowser, OpenIdStateRestoringBrowser>();
    }
}
