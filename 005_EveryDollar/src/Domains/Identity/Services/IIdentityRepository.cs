/*
 * Offers the verification-code operations wrapped in RepositoryResult, matching the API client's
 * methods but taking no correlation vector.
 */
using EveryDollar.Common;

namespace EveryDollar.Domains.Identity.Services;

public interface IIdentityRepository
{
    Task<RepositoryResult> CreateVerificationCodeAsync(CancellationToken cancellationToken);
    Task<RepositoryResult<bool>> ValidateVerificationCodeAsync(string code, CancellationToken cancellationToken);
    Task<RepositoryResult<bool>> VerificationCodeExistsAsync(CancellationToken cancellationToken);
}
