/*
 * Exposes the user header fields, all read live from the user model. Any change there is re-raised
 * with an empty name, which tells bindings that every property changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.User;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The profile tab's header: the signed-in user's name, initials, email and membership.
/// </summary>
public class ProfileViewModel : ObservableObject
{
    private readonly IUserModel userModel;

    public ProfileViewModel(IUserModel userModel)
    {
        this.userModel = userModel;
        this.userModel.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public bool IsPremium => userModel.IsPremium;

    public string Name => $"{userModel.FirstName} {userModel.LastName}".Trim();

    public string? Email => userModel.Email;

    /// <summary>
    /// Takes the first letter of each name and upper-cases it, so "ana lee" gives "AL"; a null name
    /// adds nothing.
    /// </summary>
    public string UserInitials => $"{userModel.FirstName?.FirstOrDefault()}{userModel.LastName?.FirstOrDefault()}".ToUpperInvariant();
}
