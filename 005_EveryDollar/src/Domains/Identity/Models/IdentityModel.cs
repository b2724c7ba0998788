/*
 * Exposes verification-code operations to callers, turning repository results into a thrown
 * exception or a plain boolean.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Identity.Services;
using EveryDollar.Shared.Exceptions;

namespace EveryDollar.Domains.Identity.Models;

public class IdentityModel : IIdentityModel
{
    private readonly IIdentityRepository _repository;

    public IdentityModel(IIdentityRepository identityRepository)
    {
        _repository = identityRepository;
    }

    public async Task CreateVerificationCodeAsync(CancellationToken cancellationToken)
    {
        // The existence check uses CancellationToken.None, so the caller's token cannot cancel it;
        // only the create call honors it.
        var verificationCodeExists = await _repository.VerificationCodeExistsAsync(CancellationToken.None);
        // Any failed check falls through to creation, so a lookup error leads to a new code rather
        // than an exception.
        if (verificationCodeExists is { IsSuccessful: true, Data: true })
        {
            return;
        }

        var result = await _repository.CreateVerificationCodeAsync(cancellationToken);
        if (!result.IsSuccessful)
        {
            throw new CreateEmailVerificationCodeException("Failed to create verification code");
        }
    }

    public async Task<bool> ValidateVerificationCodeAsync(string code, CancellationToken cancellationToken)
    {
        var result = await _repository.ValidateVerificationCodeAsync(code, cancellationToken);
        // Returns false both for a rejected code and for a failed request.
        return result is { IsSuccessful: true, Data: true };
    }
}
