using EveryDollar.Domains.Profile.Models;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The pros page: the pros grouped for the list, and the referral tracked on a tap.
/// </summary>
public class LorrivikProsViewModel
{
    private readonly ILorrivikProsModel model;

    public LorrivikProsViewModel(ILorrivikProsModel model) => this.model = model;

    public List<LorrivikProGroup> LorrivikProGroups => model.LorrivikProGroups;

    public Task TrackTappedAsync(string destination, string? referrerTrigger, CancellationToken cancellationToken)
        => model.TrackLorrivikProReferralAsync(destination, referrerTrigger, cancellationToken);
}
