/*
 * Sends one HTTP GET asking a remote service whether the current user is an active smartdollar
 * user, and turns the reply into a FinancialWellnessResult. The constructor rejects a config
 * without a host name, stores its dependencies, then gives the ApiClient base a base URI, a
 * timeout and ConfigurePipeline as a callback. ConfigurePipeline adds default headers and chains
 * user-agent, JWT, retry and logging handlers over an optional inner handler. GetIsSmartDollar
 * builds the request with a correlation vector, sends it through that pipeline and leaves response
 * mapping to ToResultAsync.
 */
using System;
using Microsoft.CorrelationVector;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;

namespace FinancialWellness.Client.Clients
{
	public interface IFinancialWellnessClient
	{
		Task<FinancialWellnessResult> GetIsSmartDollar(
            CorrelationVector correlationVector,
			CancellationToken cancellationToken);
	}

	public class FinancialWellnessClient : ApiClient, IFinancialWellnessClient
	{
		private readonly IRetryPolicy retryPolicy;
	    private readonly IApiClientLogger clientLogger;
	    private readonly Func<Task<string>> jwtTokenProvider;
	    private readonly IUserAgentAttributesProvider userAgentAttributesProvider;
	    private readonly HttpMessageHandler? requestHandler;

		public FinancialWellnessClient(
			FinancialWellnessClientConfig clientConfig,
			IRetryPolicy retryPolicy,
	        IApiClientLogger clientLogger,
	        Func<Task<string>> jwtTokenProvider,
	        IUserAgentAttributesProvider userAgentAttributesProvider,
	        HttpMessageHandler? requestHandler)
		{
			// Only the host name is checked here; Port and DefaultTimeout are used as given.
			if(string.IsNullOrEmpty(clientConfig.HostName))
			{
				throw new ArgumentException("Invalid Hostname in the config", nameof(clientConfig));
			}

			// The fields are assigned before ConfigureClient is called, so they are already set if
			// ConfigurePipeline runs during that call.
			this.retryPolicy = retryPolicy;
		    this.clientLogger = clientLogger;
		    this.jwtTokenProvider = jwtTokenProvider;
		    this.userAgentAttributesProvider = userAgentAttributesProvider;
		    this.requestHandler = requestHandler;

			ConfigureClient(new ApiClientConfig
			{
				BaseUri =
					new Uri(
						$"https://{clientConfig.HostName}:{clientConfig.Port}"),
				DefaultRequestTimeout = clientConfig.DefaultTimeout
			}, ConfigurePipeline);
		}

		protected void ConfigurePipeline(HttpClientBuilder clientBuilder)
		{
			clientBuilder
		        .WithDefaultHeaders(headerBuilder => headerBuilder
		            .CacheControl("no-cache")
		            .AcceptEncoding("br", "gzip")
		            .AcceptContent("*/*"))
		        .WithPipelineHandler(new UserAgentAttributesHandler(userAgentAttributesProvider))
                .WithPipelineHandler(JwtAuthenticationHandler.WithTokenAsyncFrom(jwtTokenProvider))
		        .WithPipelineHandler(new RetryRequestHandler(retryPolicy))
		        .WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger))
				.WithRequestHandler(requestHandler);
		}

		public async Task<FinancialWellnessResult> GetIsSmartDollar(
            CorrelationVector correlationVector,
			CancellationToken cancellationToken)
		{
			// The path is relative, so it is resolved against the BaseUri set in the constructor.
			var request = HttpRequestBuilder.BuildGetRequest()
				.WithUri($"user/user/is-active-smartdollar-user")
				.WithCorrelationVector(correlationVector)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			// ToResultAsync maps both successful and failed sends into a FinancialWellnessResult.
			return await result.ToResultAsync();
		}
	}
}
