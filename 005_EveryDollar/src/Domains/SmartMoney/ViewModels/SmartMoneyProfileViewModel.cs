/*
 * Formats the current user's name for the profile view from the user model, reading the model on
 * each access.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.User;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public class SmartMoneyProfileViewModel : ObservableObject
{
    private readonly IUserModel userModel;

    public SmartMoneyProfileViewModel(IUserModel userModel)
    {
        this.userModel = userModel;
    }

    public string FirstName => userModel.FirstName;

    public string FullName => userModel.FirstName + " " + userModel.LastName;
 
    public string UserInitials => GetInitials(userModel.FirstName, userModel.LastName);
 
    /// <summary>
    /// Takes the first character of each name, uppercased, and skips a null or empty part. For
    /// example, "sam" and "lee" give "SL", and a missing first name with "lee" gives just "L".
    /// </summary>
    private static string GetInitials(string firstName, string lastName)
    {
        var firstInitial = string.IsNullOrEmpty(firstName) ? string.Empty : firstName.Substring(0, 1).ToUpper();
        var lastInitial = string.IsNullOrEmpty(lastName) ? string.Empty : lastName.Substring(0, 1).ToUpper();
        return firstInitial + lastInitial;
    }
}
