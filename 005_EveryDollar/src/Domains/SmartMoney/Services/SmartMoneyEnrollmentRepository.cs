/*
 * Reads and changes the user's enrollment status through the BFF client and maps the reply into a
 * SmartMoneyEnrollment, or returns false, the status code and the error on failure.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.MobileBff.Client;

namespace EveryDollar.Domains.SmartMoney.Services;

public class SmartMoneyEnrollmentRepository(IBffClient bffClient) : ISmartMoneyEnrollmentRepository
{
    private readonly IBffClient bffClient = bffClient;

    public async Task<RepositoryResult<SmartMoneyEnrollment>> GetStatusAsync(CancellationToken cancellationToken)
    {
        var result = await bffClient.GetSmartMoneyEnrollmentStatusAsync(new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModel())
            : new(false, result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<SmartMoneyEnrollment>> UpdateStatusAsync(bool isOptedIn, CancellationToken cancellationToken)
    {
        // The flag picks between two separate endpoints, opt in or opt out; both return enrollment
        // data mapped the same way, so the caller gets the status that results from the change.
        var result = isOptedIn
            ? await bffClient.OptInToSmartMoneyAsync(new CorrelationVector(), cancellationToken)
            : await bffClient.OptOutOfSmartMoneyAsync(new CorrelationVector(), cancellationToken);

        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModel())
            : new(false, result.StatusCode, result.Error);
    }
}
