/*
 * Exposes the mobile backend-for-frontend API as typed async calls. Each public method builds a
 * request with HttpRequestBuilder (verb, relative path, optional query parameters or JSON body,
 * correlation vector), hands it to the inherited SendAsync, and turns the response into a
 * BffServiceResult. ToResultAsync<T> is used where a body is deserialized into a contract, and
 * ToResult where only the outcome matters. Every request passes through the handler pipeline that
 * the constructor sets up once, so no method adds authentication, retry or logging itself. Paths
 * are relative to BffClientConfig.BaseUrl, and the methods keep no state of their own between
 * calls.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client
{
	using System;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Threading;
	using System.Threading.Tasks;
	using Microsoft.CorrelationVector;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Lorrivik.Common.ApiClient.Core;
	using Lorrivik.Common.ApiClient.Core.Pipeline;
	using Lorrivik.SelsaRa.MobileBff.Client.Common;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Analytics;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Dashboard;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts.EveryDollarUserProfile;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;
	using Lorrivik.SelsaRa.MobileBff.Client.Contracts.User;
	using global::EveryDollar.Common;

	/// <summary>
	/// Derives from ApiClient for the configured HttpClient and SendAsync, and implements
	/// IBffClient so callers can depend on the interface.
	/// </summary>
	public class BffClient : ApiClient, IBffClient
	{
		/// <summary>
		/// The default initializers are always overwritten by the only constructor; the fields
		/// exist so that ConfigurePipeline can read the injected services.
		/// </summary>
		private readonly IRetryPolicy? retryPolicy = default;
		private readonly IApiClientLogger? clientLogger = default;
		private readonly IAuthService? authService = default;
		private readonly IUserAgentAttributesProvider? userAttributesProvider;
		private readonly HttpMessageHandler? requestHandler;

		/// <summary>
		/// Posts an analytics event as JSON; the caller only gets success or failure and a status
		/// code back, with no data.
		/// </summary>
		public async Task<BffServiceResult> SendTrackEventAsync(
			TrackMessageContract trackMessageContract,
			CorrelationVector correlationVector,
			CancellationToken cancellationToken)
		{

			var request = HttpRequestBuilder
				.BuildPostRequest()
				.WithUri($"/api/analytics/track")
				.WithJsonContent(trackMessageContract)
				.WithCorrelationVector(correlationVector)
				.Build();

			var result = await SendAsync(request, cancellationToken);

			return result.ToResult();
		}

		/// <summary>
		/// Reads the user's registrations, each carrying its own list of AccountContract, so one
		/// call returns the whole account tree.
		/// </summary>
		public async Task<BffServiceResult<List<RegistrationContract>>> GetConnectedAccountsAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/accounts")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<List<RegistrationContract>>();
		}

		/// <summary>
		/// The account Id goes into the path and the whole contract is also sent as the JSON body;
		/// a null Id leaves the path ending in "/api/accounts/". Content-Type is set explicitly
		/// besides WithJsonContent.
		/// </summary>
		public async Task<BffServiceResult<AccountContract>> PatchAccountAsync(
			AccountContract accountContract,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildPatchRequest()
				.WithUri($"/api/accounts/{accountContract.Id}")
				.WithHeader("Content-Type", "application/json")
				.WithJsonContent(accountContract)
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<AccountContract>();
		}

		/// <summary>
		/// POST with no body; it only asks the backend to refresh accounts and does not return the
		/// refreshed list, so call GetConnectedAccountsAsync afterwards to read it.
		/// </summary>
		public async Task<BffServiceResult> RefreshUserAccountsAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildPostRequest()
				.WithUri($"/api/accounts/refresh")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return result.ToResult();
		}

		/// <summary>
		/// The search term goes in the "name" query parameter as given; an empty term is passed
		/// through unchanged.
		/// </summary>
		public async Task<BffServiceResult<List<InstitutionContract>>> SearchInstitutionsAsync(
			string searchTerm,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/institutions")
				.WithCorrelationVector(cv)
				.WithParameter("name", searchTerm)
				.WithParameter("includeDegraded", "true") //We should always request degraded institutions
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<List<InstitutionContract>>();
		}

		/// <summary>
		/// Returns the link for connecting a new institution; redirectUrl goes in the query so the
		/// backend can send the user back to the app after linking.
		/// </summary>
		public async Task<BffServiceResult<InstitutionLinkContract>> GetInstitutionConnectUrlAsync(
			long institutionId,
			string redirectUrl,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/institutions/{institutionId}/connect-url")
				.WithParameter("redirectUrl",redirectUrl)
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<InstitutionLinkContract>();
		}

		/// <summary>
		/// Same shape as GetInstitutionConnectUrlAsync but calls the fix-url endpoint, used for an
		/// institution whose connection has to be repaired.
		/// </summary>
		public async Task<BffServiceResult<InstitutionLinkContract>> GetInstitutionReConnectUrlAsync(
			long institutionId,
			string redirectUrl,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/institutions/{institutionId}/fix-url")
				.WithParameter("redirectUrl", redirectUrl)
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<InstitutionLinkContract>();
		}

		/// <summary>
		/// DELETE on the institution; the result only carries the status, not the accounts that
		/// remain.
		/// </summary>
		public async Task<BffServiceResult> DeregisterInstitutionAsync(
			long institutionId,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildDeleteRequest()
				.WithUri($"/api/institutions/{institutionId}")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return result.ToResult();
		}

		/// <summary>
		/// Unlike the other calls this path has no "/api" prefix, so it resolves directly under the
		/// base URL.
		/// </summary>
		public async Task<BffServiceResult> ClearPermissionsCacheAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildDeleteRequest()
				.WithUri($"/permissions/cache")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return result.ToResult();
		}

		/// <summary>
		/// GET on the same cache path; only the status code tells the caller the outcome, since no
		/// body is read.
		/// </summary>
		public async Task<BffServiceResult> CheckPermissionsCacheAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/permissions/cache")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return result.ToResult();
		}

		/// <summary>
		/// GET and DELETE share the same "/api/everydollaruserprofile" path; the verb alone selects
		/// reading or removing the profile.
		/// </summary>
		public async Task<BffServiceResult<EveryDollarUserProfileContract>> GetProfileAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/everydollaruserprofile")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<EveryDollarUserProfileContract>();
		}

		public async Task<BffServiceResult> DeleteProfileAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildDeleteRequest()
				.WithUri($"/api/everydollaruserprofile")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return result.ToResult();
		}

		/// <summary>
		/// The prompt-sentiment calls form a hierarchy: modules list, one module by slug, one unit
		/// inside a module, then the prompt sequence of that unit.
		/// </summary>
		public async Task<BffServiceResult<List<ModuleContract>>> GetAvailableModulesAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/prompt-sentiment/module")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<List<ModuleContract>>();
		}

		public async Task<BffServiceResult<ModuleContract>> GetModuleAsync(
			string moduleSlug,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			// moduleSlug is placed into the path by plain string interpolation, so it must already
			// be a valid path segment.
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/prompt-sentiment/module/{moduleSlug}")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<ModuleContract>();
		}

		public async Task<BffServiceResult<UnitContract>> GetUnitAsync(
			string moduleSlug,
			string unitSlug,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/prompt-sentiment/module/{moduleSlug}/unit/{unitSlug}")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<UnitContract>();
		}

		/// <summary>
		/// Only PathAndQuery of unitUri is kept and prefixed with "/api/smartmoney"; scheme and
		/// host are dropped. For example, a URI whose path is "/prompt-sentiment/module/a/unit/b"
		/// becomes "/api/smartmoney/prompt-sentiment/module/a/unit/b". PathAndQuery throws for a
		/// relative Uri, so unitUri must be absolute.
		/// </summary>
		public async Task<BffServiceResult<UnitContract>> GetUnitAsync(
			Uri unitUri,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{	

			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney{unitUri.PathAndQuery}")
				.WithCorrelationVector(cv)			
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<UnitContract>();
		}

		public async Task<BffServiceResult<PromptContract>> StartUnitAsync(
			string moduleSlug,
			string unitSlug,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			// Starting a unit is a GET on ".../prompt-sequence/start" that returns a
			// PromptContract, which SubmitPromptAsync then answers.
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/prompt-sentiment/module/{moduleSlug}/unit/{unitSlug}/prompt-sequence/start")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<PromptContract>();
		}

		/// <summary>
		/// Posts the answer to the prompt named by promptId and reads the PromptContract returned,
		/// so a caller can walk the sequence by feeding each returned prompt back in.
		/// </summary>
		public async Task<BffServiceResult<PromptContract>> SubmitPromptAsync(
			string moduleSlug,
			string unitSlug,
			string promptId,
			IPromptResponseContract promptResponseContract,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildPostRequest()
				.WithUri($"/api/smartmoney/prompt-sentiment/module/{moduleSlug}/unit/{unitSlug}/prompt-sequence/{promptId}")
				.WithJsonContent(promptResponseContract)
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<PromptContract>();
		}

		public async Task<BffServiceResult<List<RecommendationContract>>> GetRecommendationsAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/recommendation")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<List<RecommendationContract>>();
		}

		/// <summary>
		/// The status change is sent as a POST with the contract as JSON, and the updated
		/// recommendation comes back in the response.
		/// </summary>
		public async Task<BffServiceResult<RecommendationContract>> UpdateRecommendationStatusAsync(
			string recommendationId,
			UpdateRecommendationContract contract,
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildPostRequest()
				.WithUri($"/api/smartmoney/recommendation/{recommendationId}")
				.WithCorrelationVector(cv)
				.WithJsonContent(contract)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<RecommendationContract>();
		}

		/// <summary>
		/// retryPolicy and clientLogger are required and throw ArgumentNullException when null;
		/// authService, attributesProvider and requestHandler are stored as given.
		/// </summary>
		public BffClient(BffClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger, IAuthService authService, IUserAgentAttributesProvider attributesProvider, HttpMessageHandler requestHandler)
		{
			this.retryPolicy = retryPolicy ?? throw new ArgumentNullException(nameof(retryPolicy));
			this.clientLogger = clientLogger ?? throw new ArgumentNullException(nameof(clientLogger));
			this.authService = authService;
			this.userAttributesProvider = attributesProvider;
			this.requestHandler = requestHandler;

			// The fields are assigned above before ConfigureClient runs, so ConfigurePipeline sees
			// them set if it is called during this call. Base address and default timeout come
			// straight from config.
			ConfigureClient(
				new ApiClientConfig()
				{
					BaseUri = config.BaseUrl,
					DefaultRequestTimeout = config.DefaultTimeout
				},
				ConfigurePipeline);

			// A local function passed to ConfigureClient as the pipeline callback. Default headers
			// ask for no cached responses, accept Brotli or gzip encoding and any content type.
			// GetIdToken is passed as a method group rather than called here.
			void ConfigurePipeline(HttpClientBuilder httpClientBuilder)
			{
				// Handlers are added in this order: user agent, JWT, retry, logging, then the supplied
				// handler. The token is read through authService on every request.
				httpClientBuilder
					.WithDefaultHeaders(headerBuilder =>
						headerBuilder
							.CacheControl("no-cache", 0)
							.AcceptEncoding("br", "gzip")
							.AcceptContent("*/*"))
					.WithPipelineHandler(new UserAgentAttributesHandler(this.userAttributesProvider))
					.WithPipelineHandler(JwtAuthenticationHandler.WithTokenFrom(new JwtTokenProvider(this.authService.GetIdToken)))
					.WithPipelineHandler(new RetryRequestHandler(this.retryPolicy))
					.WithPipelineHandler(new RequestResponseLoggingHandler(this.clientLogger))
					.WithRequestHandler(this.requestHandler);
			}
		}

		public async Task<BffServiceResult<SmartMoneyEnrollmentContract>> GetSmartMoneyEnrollmentStatusAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/enrollment/status")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<SmartMoneyEnrollmentContract>();
		}

		/// <summary>
		/// Opt-in and opt-out are bodiless POSTs that return the resulting enrollment, the same
		/// contract GetSmartMoneyEnrollmentStatusAsync reads.
		/// </summary>
		public async Task<BffServiceResult<SmartMoneyEnrollmentContract>> OptInToSmartMoneyAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildPostRequest()
				.WithUri($"/api/smartmoney/enrollment/opt-in")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<SmartMoneyEnrollmentContract>();
		}

		public async Task<BffServiceResult<SmartMoneyEnrollmentContract>> OptOutOfSmartMoneyAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildPostRequest()
				.WithUri($"/api/smartmoney/enrollment/opt-out")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<SmartMoneyEnrollmentContract>();
		}
	

		/// <summary>
		/// The signed-in user, with the premium flag the app's feature gates read.
		/// </summary>
		public async Task<BffServiceResult<UserContract>> GetUserDataAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/user")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<UserContract>();
		}

		/// <summary>
		/// Reads the dashboard contract in a single GET.
		/// </summary>
		public async Task<BffServiceResult<DashboardContract>> GetDashboardAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/dashboard")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<DashboardContract>();
		}

		/// <summary>
		/// The personalized and unified-playlist calls take no parameters; the backend selects the
		/// content for the caller identified by the request's token.
		/// </summary>
		public async Task<BffServiceResult<ModuleContract>> GetPersonalizedModuleAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/personalized/module")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<ModuleContract>();
		}

		public async Task<BffServiceResult<List<UnitContract>>> GetPersonalizedUnitsAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/personalized/units")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<List<UnitContract>>();
		}

		public async Task<BffServiceResult<List<UnitContract>>> GetUnifiedPlaylistUnitsAsync(
			CorrelationVector cv,
			CancellationToken cancellationToken)
		{
			var request = HttpRequestBuilder
				.BuildGetRequest()
				.WithUri($"/api/smartmoney/unified-playlist/units")
				.WithCorrelationVector(cv)
				.Build();

			var result = await SendAsync(request, cancellationToken);
			return await result.ToResultAsync<List<UnitContract>>();
		}
	}
}
