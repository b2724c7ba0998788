/*
 * Exposes pro groups and tracks a referral to a destination with an optional trigger.
 */
namespace EveryDollar.Domains.Profile.Models;

public interface ILorrivikProsModel
{
    List<LorrivikProGroup> LorrivikProGroups { get; }

    Task TrackLorrivikProReferralAsync(string destination, string? referrerTrigger = null, CancellationToken cancellationToken = default);
}
