/*
 * Builds the profile greeting from the user model's first name on each read; a FirstName of X
 * yields "Hey, X".
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.User;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels.Profile;

public class ProfileNameViewModel : ObservableObject
{
    private IUserModel userModel;

    public ProfileNameViewModel(IUserModel userModel)
    {
        this.userModel = userModel;
    }

    public string Name => $"Hey, {this.userModel.FirstName}";
}
