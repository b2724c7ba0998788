using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.User;

namespace EveryDollar.Domains.Dashboard.ViewModels;

/// <summary>
/// The dashboard's title: a greeting with the user's first name.
/// </summary>
public class DashboardHeaderViewModel : ObservableObject
{
    private readonly IUserModel userModel;

    public DashboardHeaderViewModel(IUserModel userModel)
    {
        this.userModel = userModel;
    }

    public string Greeting => $"Hey, {userModel.FirstName}";
}
