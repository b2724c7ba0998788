/*
 * Describes one unit taking by external id, with optional start and finish times.
 */
namespace EveryDollar.Domains.SmartMoney.Models;

public interface ITakingModel
{
	string ExternalId { get; }
	DateTime? StartedAt { get; }
	DateTime? FinishedAt { get; }
}
