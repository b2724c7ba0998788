/*
 * Registers the mobile BFF configuration and Refit clients that call it. AddBffClient<T> gives
 * each client's HttpClient the BFF base address, default headers and timeout, and uses the
 * container's HttpMessageHandler as the primary handler. It then stacks delegating handlers for
 * user-agent attributes, JWT authentication, logging, retries and exception capture. Host name and
 * timeout come from EnvironmentSettings and AppConstants for both the config object and the
 * HttpClient, so the two agree.
 */
using System.Text.Json.Serialization.Metadata;
using EveryDollar.Common;
using EveryDollar.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;
using Refit;

namespace EveryDollar.Shared.BffClient;

public static class BffClientServiceCollectionExtensions
{
    public static IServiceCollection AddBffClientConfig(this IServiceCollection services)
    {
        services.AddSingleton(sp =>
        {
            // Resolved when BffClientConfig is first requested, so EnvironmentSettings only needs
            // to be registered by then.
            var settings = sp.GetRequiredService<EnvironmentSettings>();
            return new BffClientConfig(settings.EveryDollarMobileBffHostName, AppConstants.ClientDefaultTimeOut);
        });

        return services;
    }

    public static IServiceCollection AddBffClient<T>(
        this IServiceCollection services,
        IJsonTypeInfoResolver? typeInfoResolver = null
    )
        where T : class
    {
        // Only the type resolver is set; every other serializer option keeps the plain
        // JsonSerializerOptions default.
        var refitSettings = new RefitSettings
        {
            ContentSerializer = new Refit.SystemTextJsonContentSerializer(new System.Text.Json.JsonSerializerOptions
            {
                TypeInfoResolver = typeInfoResolver,
            }),
        };

        // With IHttpClientFactory the first handler added is outermost. A request therefore passes
        // user-agent, JWT, logging and retry, then the exception handler just before the primary
        // handler. As a result, transport exceptions reach the retry and logging handlers as
        // responses rather than as exceptions.
        services.AddRefitClient<T>(refitSettings)
            .ConfigureHttpClient(ConfigureHttpClient)
            .AddPrimaryMessageHandler()
            .AddUserAttributes()
            .AddJwtAuthentication()
            .AddRequestLogging()
            .AddRequestRetries()
            .AddHttpMessageHandler(_ => new RequestExceptionHandler());

        return services;
    }

    private sealed class RequestExceptionHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
            {
                // Any exception from the primary handler, including cancellation, becomes a
                // response with status code 0. That response carries the request and has the
                // exception message as its body, so callers see failure in the response instead of
                // a thrown exception.
                return await base.SendAsync(request, cancellationToken);
            }
            catch (Exception ex)
            {
                return new HttpResponseMessage(default(System.Net.HttpStatusCode))
                {
                    RequestMessage = request,
                    Content = new StringContent(ex.Message),
                };
            }
        }
    }

    private static void ConfigureHttpClient(IServiceProvider sp, HttpClient client)
    {
        var settings = sp.GetRequiredService<EnvironmentSettings>();
        client.BaseAddress = settings.EveryDollarMobileBffHostName;
        // Asks for fresh responses on each request and advertises Brotli and gzip. Whether
        // compressed bodies are decoded depends on the primary handler taken from the container.
        client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue
        {
            NoCache = true
        };
        client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("br"));
        client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));
        client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("*/*"));
        // The same timeout value that AddBffClientConfig passes to BffClientConfig.
        client.Timeout = AppConstants.ClientDefaultTimeOut;
    }

    private static IHttpClientBuilder AddPrimaryMessageHandler(this IHttpClientBuilder builder)
    {
        builder.ConfigurePrimaryHttpMessageHandler(sp =>
        {
            // Whatever HttpMessageHandler is registered in the container carries every BFF
            // request. If none is registered, GetRequiredService throws when the client is built.
            var messageHandler = sp.GetRequiredService<HttpMessageHandler>();
            return messageHandler;
        });

        return builder;
    }

    private static IHttpClientBuilder AddUserAttributes(this IHttpClientBuilder builder)
    {
        builder.AddHttpMessageHandler(sp =>
        {
            var attributeProvider = sp.GetRequiredService<IUserAgentAttributesProvider>();
            return new UserAgentAttributesHandler(attributeProvider);
        });

        return builder;
    }

    private static IHttpClientBuilder AddJwtAuthentication(this IHttpClientBuilder builder)
    {
        builder.AddHttpMessageHandler(sp =>
        {
            var authService = sp.GetRequiredService<IAuthService>();
            // The GetIdToken method group is passed instead of a token value, so the provider can
            // ask IAuthService for the ID token when a request is sent rather than when the
            // handler is built.
            var jwtHandler = JwtAuthenticationHandler.WithTokenFrom(new JwtTokenProvider(authService.GetIdToken));
            return jwtHandler;
        });

        return builder;
    }

    private static IHttpClientBuilder AddRequestLogging(this IHttpClientBuilder builder)
    {
        builder.AddHttpMessageHandler(sp =>
        {
            var logger = sp.GetRequiredService<IApiClientLogger>();
            var loggingHandler = new RequestResponseLoggingHandler(logger);
            return loggingHandler;
        });

        return builder;
    }

    private static IHttpClientBuilder AddRequestRetries(this IHttpClientBuilder builder)
    {
        builder.AddHttpMessageHandler(sp =>
        {
            var logger = sp.GetRequiredService<IApiClientLogger>();
            var retryPolicy = sp.GetRequiredService<IRetryPolicy>();

            var retryPolicyHandler = new RetryRequestHandler(retryPolicy, logger);
            return retryPolicyHandler;
        });

        return builder;
    }
}
