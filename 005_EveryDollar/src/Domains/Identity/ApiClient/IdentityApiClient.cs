/*
 * Sends email verification-code requests to the backend's identity endpoints: POST creates a code,
 * GET checks a submitted code, and HEAD asks whether a code exists. Each method attaches the
 * caller's correlation vector, sends through the base class's SendAsync (built from the retry
 * policy, auth service and handler given to the constructor), and converts the HTTP response into
 * a result the repository layer can inspect.
 */
using Microsoft.CorrelationVector;
using EveryDollar.Common;
using EveryDollar.Domains.Identity.ApiClient.Contracts;
using EveryDollar.Shared.BffClient;
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;

namespace EveryDollar.Domains.Identity.ApiClient;

public class IdentityApiClient : BffClientBase, IIdentityApiClient
{
    public IdentityApiClient(
        BffClientConfig config,
        IRetryPolicy retryPolicy,
        IApiClientLogger clientLogger,
        IAuthService authService,
        IUserAgentAttributesProvider attributesProvider,
        HttpMessageHandler requestHandler)
        : base(config, retryPolicy, clientLogger, authService, attributesProvider, requestHandler)
    {
    }

    /// <summary>
    /// Only the success and status of the response are reported; no body is read.
    /// </summary>
    public async Task<BffClientResult> CreateVerificationCodeAsync(CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildPostRequest()
            .WithUri("/api/identity/code")
            .WithCorrelationVector(correlationVector)
            .Build();

        var response = await SendAsync(request, cancellationToken);

        return response.ToResult();
    }

    /// <summary>
    /// The code is placed into the path as given, and a successful body is deserialized into
    /// EmailCodeVerificationContract.
    /// </summary>
    public async Task<BffClientResult<EmailCodeVerificationContract>> ValidateVerificationCodeAsync(string code, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildGetRequest()
            .WithUri($"/api/identity/code/{code}/verification")
            .WithCorrelationVector(correlationVector)
            .Build();

        var response = await SendAsync(request, cancellationToken);

        return await response.ToResultAsync<EmailCodeVerificationContract>(cancellationToken);
    }

    /// <summary>
    /// A HEAD response has no body, so only the success flag survives; a failed request and a
    /// missing code both yield false.
    /// </summary>
    public async Task<bool> VerificationCodeExistsAsync(CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        var request = HttpRequestBuilder.BuildHeadRequest()
            .WithUri("/api/identity/code")
            .WithCorrelationVector(correlationVector)
            .Build();

        var response = await SendAsync(request, cancellationToken);

        return response.Succeeded;
    }
}
