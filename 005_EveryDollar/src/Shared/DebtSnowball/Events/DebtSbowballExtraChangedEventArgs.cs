namespace EveryDollar.Shared.DebtSnowball.Events;
/// <summary>
/// DebtSnowballExtraChanged EventArgs.
/// </summary>
public class DebtSbowballExtraChangedEventArgs : EventArgs
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DebtSbowballExtraChangedEventArgs" /> class.
    /// </summary>
    public DebtSbowballExtraChangedEventArgs(decimal? extraAmount)
    {
        // Null is allowed and passed through unchanged.
        ExtraAmount = extraAmount;
    }

    /// <summary>
    /// Gets the ExtraAmount.
    /// </summary>
    public virtual decimal? ExtraAmount { get; }
}
