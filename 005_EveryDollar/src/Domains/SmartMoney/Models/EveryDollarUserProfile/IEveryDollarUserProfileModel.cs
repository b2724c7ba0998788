/*
 * Exposes the user's profile with a cancellable LoadAsync and change notification.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;

public interface IEveryDollarUserProfileModel : INotifyPropertyChanged
{
    EveryDollarProfile Profile { get; }

    Task LoadAsync(CancellationToken cancellationToken);
}
