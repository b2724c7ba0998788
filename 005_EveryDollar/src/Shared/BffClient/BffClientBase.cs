/*
 * Sets up an ApiClient for the backend. The constructor stores its collaborators, then passes
 * ConfigureClient the base address and timeout from BffClientConfig along with ConfigurePipeline.
 * ConfigurePipeline adds default headers, chains the user-agent, JWT, retry and logging handlers,
 * and ends in the supplied request handler.
 */
using System.Net.Http;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;

namespace EveryDollar.Shared.BffClient;

public class BffClientBase : ApiClient
{
	private readonly IRetryPolicy retryPolicy;
	private readonly IApiClientLogger clientLogger;
	private readonly EveryDollar.Common.IAuthService authService;
	private readonly IUserAgentAttributesProvider userAttributesProvider;
	private readonly HttpMessageHandler requestHandler;

	public BffClientBase(
		BffClientConfig config,
		IRetryPolicy retryPolicy,
		IApiClientLogger clientLogger,
		EveryDollar.Common.IAuthService authService,
		IUserAgentAttributesProvider attributesProvider,
		HttpMessageHandler requestHandler)
	{
		// Only the retry policy and the logger are null-checked; the other three dependencies are
		// stored as given.
		this.retryPolicy = retryPolicy ?? throw new ArgumentNullException(nameof(retryPolicy));
		this.clientLogger = clientLogger ?? throw new ArgumentNullException(nameof(clientLogger));
		this.authService = authService;
		this.userAttributesProvider = attributesProvider;
		this.requestHandler = requestHandler;

		// The fields are assigned above because ConfigurePipeline, passed here as a callback,
		// reads them.
		ConfigureClient(new ApiClientConfig
		{
			BaseUri = config.BaseUrl,
			DefaultRequestTimeout = config.DefaultTimeout
		}, ConfigurePipeline);
	}

	private void ConfigurePipeline(HttpClientBuilder clientBuilder)
	{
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
