/*
 * Holds one taking's external id and its start and finish times, set only through internal init
 * accessors. A non-null FinishedAt is what UnitModel counts as a completed taking.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public class TakingModel : ObservableObject, ITakingModel
{
    /// <summary>
    /// Both times stay null when they are not initialised.
    /// </summary>
    private readonly DateTime? startedAt;
    private readonly DateTime? finishedAt;
    private readonly string externalId = string.Empty;

    public TakingModel()
    {
    }

    public string ExternalId
    {
        get => this.externalId;
        internal init => this.SetProperty(ref this.externalId, value);
    }

    public DateTime? StartedAt
    {
        get => this.startedAt;
        internal init => this.SetProperty(ref this.startedAt, value);
    }

    public DateTime? FinishedAt
    {
        get => this.finishedAt;
        internal init => this.SetProperty(ref this.finishedAt, value);
    }
}
