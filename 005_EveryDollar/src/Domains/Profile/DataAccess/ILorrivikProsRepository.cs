/*
 * Lists pro records synchronously and tracks a referral to a destination, with an optional
 * referrer trigger.
 */
namespace EveryDollar.Domains.Profile.DataAccess;

public interface ILorrivikProsRepository
{
    IEnumerable<LorrivikProProperties> GetLorrivikPros();
    Task TrackLorrivikProReferralAsync(string destination, string? referrerTrigger = null, CancellationToken cancellationToken = default);
}
