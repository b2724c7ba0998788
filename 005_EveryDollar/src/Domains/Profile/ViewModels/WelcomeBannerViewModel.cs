using EveryDollar.Common.User;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The learn page's banner: greets the user by first name.
/// </summary>
public class WelcomeBannerViewModel
{
    private readonly IUserModel userModel;

    public WelcomeBannerViewModel(IUserModel userModel) => this.userModel = userModel;

    public string WelcomeMessage => string.IsNullOrEmpty(userModel.FirstName) ? "Welcome!" : $"Welcome, {userModel.FirstName}!";
}
