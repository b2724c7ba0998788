/*
 * Loads the user's profile through the repository and exposes it as an observable property. Views
 * bound to Profile are notified only when a successful load replaces the value.
 */
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;

public class EveryDollarUserProfileModel : ObservableObject, IEveryDollarUserProfileModel
{
    private readonly IEveryDollarUserProfileRepository _repository;
    /// <summary>
    /// Backing field for Profile; it stays null until the first successful LoadAsync.
    /// </summary>
    private EveryDollarProfile? profile;

    public EveryDollarUserProfileModel(IEveryDollarUserProfileRepository repository)
    {
        _repository = repository;
    }

    public EveryDollarProfile? Profile
    {
        get => profile;
        // SetProperty raises PropertyChanged only when the new value differs from the current one.
        // The setter is private, so only LoadAsync can change the profile.
        private set => SetProperty(ref profile, value);
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        var response = await _repository.LoadAsync(cancellationToken);
        // A failed response leaves the previous Profile in place instead of clearing it, and
        // reports no error to the caller.
        if (response.IsSuccessful)
        {
            Profile = response.Data;
        }
    }
}
