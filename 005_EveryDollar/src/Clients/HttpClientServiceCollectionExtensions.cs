/*
 * Registers the app's HTTP clients with the DI container. The retry policy is transient. The
 * version-lockout and outage-status clients are singletons built by factories from environment
 * settings and shared services. The CDN client is a singleton whose config is created once, at
 * registration. EnvironmentSettings, the logger, the user-agent provider and the
 * HttpMessageHandler must also be registered before these clients are resolved.
 */
using EveryDollar.Clients.ContentDeliveryNetwork;
using EveryDollar.Clients.Outage;
using EveryDollar.Clients.VersionLockout;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Common.ApiClient.Core;
using EveryDollar.Configuration;
using EveryDollar.Common;

namespace EveryDollar.Clients
{
    public static class HttpClientServiceCollectionExtensions
    {
        /// <summary>
        /// Rebuilds the URI as absolute. A relative host-name URI throws UriFormatException here.
        /// </summary>
        private static Uri EnsureAbsolute(Uri uri)
        {
            return new Uri(uri.ToString(), UriKind.Absolute);
        }

        public static void AddHttpClientServices(this IServiceCollection services)
        {
            // Transient, so each resolution creates a new policy instance.
            services.AddTransient<IRetryPolicy>(_ => new ExponentialBackoffRetryPolicy(3, 100, 50, 1000));

            services.AddSingleton<IAppVersionLockoutHttpClient>(sp =>
            {
                var cachingProvider = sp.GetRequiredService<EnvironmentSettings>();
                var logger = sp.GetRequiredService<IApiClientLogger>();
                var attributesProvider = sp.GetRequiredService<IUserAgentAttributesProvider>();
                var retryPolicy = sp.GetRequiredService<IRetryPolicy>();
                var hostNameUri = EnsureAbsolute(cachingProvider.AppVersionLockoutHostName);
                var handler = sp.GetRequiredService<HttpMessageHandler>();

                return new AppVersionLockoutHttpClient(hostNameUri, retryPolicy, logger, attributesProvider, handler);
            });

            services.AddSingleton<IOutageStatusHttpClient>(sp =>
            {
                var cachingProvider = sp.GetRequiredService<EnvironmentSettings>();
                var logger = sp.GetRequiredService<IApiClientLogger>();
                var attributesProvider = sp.GetRequiredService<IUserAgentAttributesProvider>();
                var retryPolicy = sp.GetRequiredService<IRetryPolicy>();
                var hostNameUri = EnsureAbsolute(cachingProvider.OutageStatusHostName);
                var handler = sp.GetRequiredService<HttpMessageHandler>();

                return new OutageStatusHttpClient(hostNameUri, retryPolicy, logger, attributesProvider, handler);
            });

            // The CDN base URI is read from a static member of EnvironmentSettings when this
            // method runs. It does not come from the resolved instance the factories above use.
            services.AddSingleton(
                new ContentDeliveryNetworkClientConfig(
                    EnvironmentSettings.ContentDeliveryNetworkBaseUri,
                    AppConstants.ClientDefaultTimeOut));

            // The container supplies the constructor's config, retry policy, logger and handler.
            services.AddSingleton<IContentDeliveryNetworkClient, ContentDeliveryNetworkClient>();
        }
    }
}
