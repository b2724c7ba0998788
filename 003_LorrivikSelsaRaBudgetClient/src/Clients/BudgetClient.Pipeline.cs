/*
 * Builds the budget client's HTTP pipeline. It sets default no-cache, br/gzip and accept-anything
 * headers, then adds handlers for user-agent attributes, a JWT taken from the auth service's ID
 * token, retries and logging, and ends at the request handler.
 */
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;

namespace Lorrivik.SelsaRa.Budget.Client.Clients;

internal partial class BudgetClient
{
    private void ConfigurePipeline(HttpClientBuilder clientBuilder)
    {
        // The pipeline handlers are registered in this order, and WithRequestHandler is added
        // last, after all of them.
        clientBuilder
            .WithDefaultHeaders(headerBuilder =>
                headerBuilder
                    .CacheControl("no-cache", 0)
                    .AcceptEncoding("br", "gzip")
                    .AcceptContent("*/*")
            )
            .WithPipelineHandler(new UserAgentAttributesHandler(userAttributesProvider))
            .WithPipelineHandler(JwtAuthenticationHandler.
                WithTokenFrom(new JwtTokenProvider(authService.GetIdToken)))
            .WithPipelineHandler(new RetryRequestHandler(retryPolicy))
            .WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger))
            .WithRequestHandler(requestHandler);
    }
}
