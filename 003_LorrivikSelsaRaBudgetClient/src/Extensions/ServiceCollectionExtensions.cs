/*
 * Registers one shared IBudgetClient, built the first time it is resolved from the container's
 * BudgetClientConfig, retry policy, logger, auth service, user-agent provider and
 * HttpMessageHandler.
 */
using EveryDollar.Common;
using Lorrivik.Common.ApiClient.Core;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.SelsaRa.Budget.Client.Clients;

namespace Lorrivik.SelsaRa.Budget.Client.Extensions;

public static class ServiceCollectionExtensions
{
    public static void AddBudgetClient(this IServiceCollection services)
    {
        // Register BudgetClient with dependencies
        services.AddSingleton<IBudgetClient>(sp =>
        {
            // Each GetRequiredService call throws if that service is not registered, so all six
            // dependencies must be added before the client is first resolved.
            var config = sp.GetRequiredService<BudgetClientConfig>();
            var retryPolicy = sp.GetRequiredService<IRetryPolicy>();
            var apiClientLogger = sp.GetRequiredService<IApiClientLogger>();
            var authService = sp.GetRequiredService<IAuthService>();
            var userAgentAttributesProvider = sp.GetRequiredService<IUserAgentAttributesProvider>();
            var httpMessageHandler = sp.GetRequiredService<HttpMessageHandler>();
            // As a singleton, this client and the handler passed to it are reused for the
            // container's lifetime.
            return new BudgetClient(
                config,
                retryPolicy,
                apiClientLogger,
                authService,
                userAgentAttributesProvider,
                httpMessageHandler
            );
        });
    }
}
