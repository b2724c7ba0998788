/*
 * Creates and validates verification codes, and validation returns a plain bool.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.Identity.Models;

public interface IIdentityModel
{
    Task CreateVerificationCodeAsync(CancellationToken cancellationToken);
    Task<bool> ValidateVerificationCodeAsync(string code, CancellationToken cancellationToken);
}
