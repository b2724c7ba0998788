/*
 * Wraps the identity API calls that create, validate and check for a verification code. Each call
 * carries a CorrelationVector for tracing and a cancellation token.
 */
using Microsoft.CorrelationVector;
using EveryDollar.Domains.Identity.ApiClient.Contracts;
using EveryDollar.Shared.BffClient;

namespace EveryDollar.Domains.Identity.ApiClient;

public interface IIdentityApiClient
{
    Task<BffClientResult> CreateVerificationCodeAsync(CorrelationVector correlationVector, CancellationToken cancellationToken);
    Task<BffClientResult<EmailCodeVerificationContract>> ValidateVerificationCodeAsync(string code, CorrelationVector correlationVector, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a plain bool instead of a BffClientResult.
    /// </summary>
    Task<bool> VerificationCodeExistsAsync(CorrelationVector correlationVector, CancellationToken cancellationToken);
}
