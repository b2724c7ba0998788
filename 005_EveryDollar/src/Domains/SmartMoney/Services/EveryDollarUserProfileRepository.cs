/*
 * Loads the current user's profile through the BFF client and wraps the outcome in a
 * RepositoryResult: on success the payload is mapped to the domain model, and on failure the
 * status code and error text are passed on.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.MobileBff.Client;

namespace EveryDollar.Domains.SmartMoney.Services;

public class EveryDollarUserProfileRepository : IEveryDollarUserProfileRepository
{
    readonly IBffClient bffClient;

    public EveryDollarUserProfileRepository(IBffClient bffClient)
    {
        this.bffClient = bffClient;
    }

    public async Task<RepositoryResult<EveryDollarProfile>> LoadAsync(CancellationToken cancellationToken)
    {
        // Each load starts a new correlation vector rather than reusing one.
        var userProfile = await bffClient.GetProfileAsync(new CorrelationVector(), cancellationToken);
        // Data is converted only on success; on failure a null error is replaced with an empty
        // string.
        return userProfile.IsSuccessful
            ? new RepositoryResult<EveryDollarProfile>(userProfile.StatusCode, userProfile.Data.ToModel())
            : RepositoryResult<EveryDollarProfile>.Failure(userProfile.StatusCode, userProfile.Error ?? string.Empty);
    }
}
