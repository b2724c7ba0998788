/*
 * Event contract for changes to the debt snowball extra, with its own delegate that takes a sender
 * and change arguments.
 */
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Shared.DebtSnowball.Events;

public interface INotifyDebtSnowballExtraChanged
{
    event DebtSnowballExtraChangedEventHandler DebtSnowballExtraChanged;
}

public delegate void DebtSnowballExtraChangedEventHandler(object sender, DebtSbowballExtraChangedEventArgs e);
