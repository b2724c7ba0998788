/*
 * Reads and updates the opt-in enrollment status, returning a SmartMoneyEnrollment in a
 * RepositoryResult.
 */
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.Services
{
	public interface ISmartMoneyEnrollmentRepository
	{
		Task<RepositoryResult<SmartMoneyEnrollment>> GetStatusAsync(CancellationToken cancellationToken);

		Task<RepositoryResult<SmartMoneyEnrollment>> UpdateStatusAsync(bool isOptedIn, CancellationToken cancellationToken);
	}
}
