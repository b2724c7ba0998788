/*
 * Typed HTTP client for the debt snowball service, built on the shared ApiClient base class.
 * Constructors validate the configuration and install default headers plus a handler pipeline for
 * JWT auth, user-agent attributes, retries and logging. Each public method checks its ids, builds
 * a request under /debt-snowball/snowball with an optional correlation vector, sends it through
 * SendAsync and converts the ApiClientResult. Snowball calls go through ParseSnowballDebtsAsync,
 * which maps the wire-format RemoteSnowball to Contracts.Snowball and attaches payoff dates to
 * each debt; debt calls deserialize Contracts.Debt directly, and deletes return only status.
 */
using Elsavan.FinancialWellness.DebtSnowball.Client.RemoteContracts;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    public class DebtSnowballClient : ApiClient, IDebtSnowballClient
    {
        /// <summary>
        /// Root of every request path; snowball and debt URIs are formed by appending ids to it, so
        /// snowball s1 and debt d1 give /debt-snowball/snowball/s1/debt/d1.
        /// </summary>
        private const string SnowballBasePath = "/debt-snowball/snowball";

        /// <summary>
        /// The convenience overloads differ only in argument order and in which optional parts they
        /// supply; each ends in the full asynchronous constructor, passing null for whatever is
        /// left out.
        /// </summary>
        public DebtSnowballClient(DebtSnowballClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger,
            IUserAgentAttributesProvider userAgentAttributesProvider, Func<string> jwtProvider) : this(
            config, retryPolicy, clientLogger, jwtProvider, userAgentAttributesProvider, null)
        {
        }

        public DebtSnowballClient(DebtSnowballClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger,
            Func<string> jwtProvider) : this(
            config, retryPolicy, clientLogger, jwtProvider, null, null)
        {
        }

        /// <summary>
        /// Adapts a synchronous token provider by wrapping each call's result in a completed task,
        /// so the pipeline only deals with the asynchronous form.
        /// </summary>
        public DebtSnowballClient(DebtSnowballClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger,
            Func<string> jwtProvider, IUserAgentAttributesProvider attributesProvider, HttpMessageHandler requestHandler) : this(
            config, retryPolicy, clientLogger, () => Task.FromResult(jwtProvider()), attributesProvider, requestHandler)
        {
        }

        public DebtSnowballClient(DebtSnowballClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger,
            IUserAgentAttributesProvider userAgentAttributesProvider, Func<Task<string>> jwtProvider) : this(
            config, retryPolicy, clientLogger, jwtProvider, userAgentAttributesProvider, null)
        {
        }

        public DebtSnowballClient(DebtSnowballClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger,
            Func<Task<string>> jwtProvider) : this(
            config, retryPolicy, clientLogger, jwtProvider, null, null)
        {
        }

        public DebtSnowballClient(DebtSnowballClientConfig config, IRetryPolicy retryPolicy, IApiClientLogger clientLogger,
            Func<Task<string>> jwtProvider, IUserAgentAttributesProvider attributesProvider, HttpMessageHandler requestHandler) {
            // Validate that the config and config.HostName are not empty or null and that we have valid policies.
            if (config == null) {
                throw new ArgumentNullException(nameof(config));
            }
            if (string.IsNullOrEmpty(config.HostName)) {
                throw new ArgumentException("Invalid HostName in the config", nameof(config));
            }
            if (retryPolicy == null) {
                throw new ArgumentNullException(nameof(retryPolicy));
            }
            if (clientLogger == null) {
                throw new ArgumentNullException(nameof(clientLogger));
            }
            if (jwtProvider == null) {
                throw new ArgumentNullException(nameof(jwtProvider));
            }

            // Configure the client.
            ConfigureClient(
                new ApiClientConfig {
                    BaseUri = new Uri($"https://{config.HostName}:{config.Port}/"),
                    DefaultRequestTimeout = config.DefaultTimeout,
                },
                clientBuilder => {
                    // Every request gets no-cache, br/gzip encoding and a JSON Accept header; the
                    // pipeline handlers are registered in the order written, followed by the
                    // request handler.
                    clientBuilder.WithDefaultHeaders(
                            headerBuilder => {
                                headerBuilder.CacheControl("no-cache")
                                    .AcceptEncoding("br", "gzip")
                                    .AcceptContent("application/json");
                            })
                        .WithPipelineHandler(JwtAuthenticationHandler.WithTokenAsyncFrom(jwtProvider))
                        .WithPipelineHandler(new UserAgentAttributesHandler(attributesProvider))
                        .WithPipelineHandler(new RetryRequestHandler(retryPolicy))
                        .WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger, BodyLoggingLevel.Default))
                        .WithRequestHandler(requestHandler); // This needs to be at the end of the pipeline
                });
        }


        /// <summary>
        /// Sends a PUT with no body and no snowball id to the base path; the response is parsed
        /// like any other snowball response.
        /// </summary>
        public async Task<DebtSnowballResult<Contracts.Snowball>> GetOrCreateSnowballAsync(CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            var request = HttpRequestBuilder.BuildPutRequest()
                .WithUri(SnowballBasePath)
                .WithCorrelationVector(cV)
                .Build();

            return await ParseSnowballDebtsAsync(await SendAsync(request, cancellationToken));
        }

        /// <summary>
        /// Unlike the debt update and delete paths, an empty id here throws ArgumentException
        /// rather than returning a failed result.
        /// </summary>
        public async Task<DebtSnowballResult<Contracts.Snowball>> GetSnowballAsync(string snowballId, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (string.IsNullOrEmpty(snowballId)) {
                throw new ArgumentException("Invalid Snowball ID");
            }

            var request = HttpRequestBuilder.BuildGetRequest()
                .WithUri($"{SnowballBasePath}/{snowballId}")
                .WithCorrelationVector(cV)
                .Build();

            return await ParseSnowballDebtsAsync(await SendAsync(request, cancellationToken));
        }

        public async Task<DebtSnowballResult<Contracts.Snowball>> SetDebtPayoffBudgetAsync(string snowballId, decimal debtPayoffBudget, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (string.IsNullOrEmpty(snowballId)) {
                throw new ArgumentException("Invalid Snowball ID");
            }

            // Only Id and the payoff budget are filled in; the other snowball fields keep their
            // defaults in the serialized body.
            var snowball = new Contracts.Snowball {
                Id = snowballId,
                DebtPayoff = new Contracts.Snowball.PayoffParameters {
                    PayoffBudget = debtPayoffBudget
                }
            };

            var request = HttpRequestBuilder.BuildPutRequest()
                .WithUri($"{SnowballBasePath}/{snowballId}")
                .WithCorrelationVector(cV)
                .WithJsonContent(snowball)
                .Build();

            return await ParseSnowballDebtsAsync(await SendAsync(request, cancellationToken));
        }

        /// <summary>
        /// The debt is serialized as the POST body and the response body is deserialized back into
        /// a Contracts.Debt, so a successful result carries whatever debt the response returns.
        /// </summary>
        public async Task<DebtSnowballResult<Contracts.Debt>> CreateDebtAsync(string snowballId, Contracts.Debt debt, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (string.IsNullOrEmpty(snowballId)) {
                throw new ArgumentException("Invalid Snowball ID");
            }
            if (debt == null) {
                throw new ArgumentNullException(nameof(debt));
            }

            var request = HttpRequestBuilder.BuildPostRequest()
                .WithUri($"{SnowballBasePath}/{snowballId}/debt")
                .WithCorrelationVector(cV)
                .WithJsonContent(debt)
                .Build();

            var result = await SendAsync(request, cancellationToken);

            return await result.ToDebtSnowballResultAsync<Contracts.Debt>();
        }

        /// <summary>
        /// Both ids are required and checked in order, snowball first; either one being empty
        /// throws.
        /// </summary>
        public async Task<DebtSnowballResult<Contracts.Debt>> GetDebtAsync(string snowballId, string debtId, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (string.IsNullOrEmpty(snowballId)) {
                throw new ArgumentException("Invalid Snowball ID");
            }
            if (string.IsNullOrEmpty(debtId)) {
                throw new ArgumentException("Invalid Debt ID");
            }

            var request = HttpRequestBuilder.BuildGetRequest()
                .WithUri($"{SnowballBasePath}/{snowballId}/debt/{debtId}")
                .WithCorrelationVector(cV)
                .Build();

            var result = await SendAsync(request, cancellationToken);

            return await result.ToDebtSnowballResultAsync<Contracts.Debt>();
        }

        /// <summary>
        /// Ids are taken from the debt itself; missing ones do not throw but return a failed
        /// result, -3 for the snowball id checked first and -2 for the debt id, matching the codes
        /// used by DeleteDebtAsync.
        /// </summary>
        public async Task<DebtSnowballResult<Contracts.Debt>> UpdateDebtAsync(Contracts.Debt debt, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (debt == null) {
                throw new ArgumentNullException(nameof(debt));
            }
            if (string.IsNullOrEmpty(debt.SnowballId)) {
                return new DebtSnowballResult<Contracts.Debt>(false, -3, "The updated debt does not have a valid Snowball id.");
            }
            if (string.IsNullOrEmpty(debt.Id)) {
                return new DebtSnowballResult<Contracts.Debt>(false, -2, "The updated debt does not have a valid id.");
            }

            var request = HttpRequestBuilder.BuildPutRequest()
                .WithUri($"{SnowballBasePath}/{debt.SnowballId}/debt/{debt.Id}")
                .WithCorrelationVector(cV)
                .WithJsonContent(debt)
                .Build();

            var result = await SendAsync(request, cancellationToken);

            return await result.ToDebtSnowballResultAsync<Contracts.Debt>();
        }

        /// <summary>
        /// Returns only status, not a body, by way of ToDebtSnowballResult; empty ids give the same
        /// -3 and -2 failures as UpdateDebtAsync without sending anything.
        /// </summary>
        public async Task<DebtSnowballResult> DeleteDebtAsync(string snowballId, string debtId, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (string.IsNullOrEmpty(snowballId)) {
                return new DebtSnowballResult(false, -3, "Invalid Snowball id.");
            }
            if (string.IsNullOrEmpty(debtId)) {
                return new DebtSnowballResult(false, -2, "Invalid debt Id.");
            }

            var request = HttpRequestBuilder.BuildDeleteRequest()
                .WithUri($"{SnowballBasePath}/{snowballId}/debt/{debtId}")
                .WithCorrelationVector(cV)
                .Build();

            var result = await SendAsync(request, cancellationToken);

            return result.ToDebtSnowballResult();
        }

        /// <summary>
        /// Only a null debt throws; empty ids inside it fall through to the string overload and
        /// come back as failed results.
        /// </summary>
        public Task<DebtSnowballResult> DeleteDebtAsync(Contracts.Debt debt, CorrelationVector cV = null, CancellationToken cancellationToken = default) {
            if (debt == null) {
                throw new ArgumentNullException(nameof(debt));
            }

            return DeleteDebtAsync(debt.SnowballId, debt.Id, cV, cancellationToken);
        }

        /// <summary>
        /// Deserializes the body as the wire-format RemoteSnowball, copies success, code and
        /// information into a Contracts.Snowball result and, only on success, converts the data
        /// with ToSnowball; a failed result keeps Data null.
        /// </summary>
        private static async Task<DebtSnowballResult<Contracts.Snowball>> ParseSnowballDebtsAsync(ApiClientResult result)
        {
            var snowball = await result.ToDebtSnowballResultAsync<RemoteSnowball>();

            var parsedSnowball = new DebtSnowballResult<Contracts.Snowball>(snowball.Succeeded, snowball.ResultCode,
                snowball.Information, snowball.Succeeded ? snowball.Data.ToSnowball() : null);

            // Debts come from the embedded debt array; a snowball without one skips the
            // payoff-date step.
            if (parsedSnowball.Succeeded && parsedSnowball.Data.Debts != null)
            {
                foreach (var debt in parsedSnowball.Data.Debts)
                {
                    // Each debt gets the date of the first summary whose external id equals its
                    // Id, or null when there is no match or no summaries. For example, debts A and
                    // B with one summary for A leave B.PayoffDate null.
                    debt.PayoffDate = snowball.Data.Embedded?.DebtPayoffSummaries?.FirstOrDefault(d => d.Debt.ExternalId == debt.Id)?.
                        PayoffDate;
                }
            }

            return parsedSnowball;
        }
    }
}
