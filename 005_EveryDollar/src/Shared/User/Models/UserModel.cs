using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.Exceptions;
using EveryDollar.Common.User;
using EveryDollar.Shared.User.Services;

namespace EveryDollar.Shared.User.Models;

/// <inheritdoc cref="IUserModel" />
public class UserModel : ObservableObject, IUserModel
{
    private readonly IUserRepository userRepository;
    private UserRecord userRecord = new();
    private bool isPremium;

    public UserModel(IUserRepository userRepository)
    {
        this.userRepository = userRepository;
    }

    public string? Email => userRecord.Email;
    public string? FirstName => userRecord.FirstName;
    public string? LastName => userRecord.LastName;
    public string? Axid => userRecord.Axid;
    public bool IsEmailVerified => userRecord.IsEmailVerified;
    public bool IsSmartDollar => userRecord.IsSmartDollar;

    public bool IsPremium
    {
        get => isPremium;
        set => SetProperty(ref isPremium, value);
    }

    /// <summary>
    /// Each call reads the user again (after a purchase the app reloads it for the new premium
    /// state). No answer (a negative status) or a server error counts as a network error, which
    /// the loading page offers to retry.
    /// </summary>
    public async Task LoadDataAsync(CancellationToken cancellationToken)
    {
        var result = await userRepository.GetUserInfoAsync(cancellationToken);
        if (!result.IsSuccessful)
        {
            throw result.StatusCode is < 0 or >= 500
                ? new NetworkErrorException(result.Error)
                : new HttpRequestException(result.Error, null, (System.Net.HttpStatusCode)result.StatusCode);
        }

        userRecord = result.Data;
        IsPremium = userRecord.IsPremium;
        OnPropertyChanged(string.Empty);
    }
}
