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
    private bool isLoaded;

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
    /// A failed load throws and leaves the model unloaded, so the next call tries again. No answer
    /// (a negative status) or a server error counts as a network error, which the loading page
    /// offers to retry.
    /// </summary>
    public async Task LoadDataAsync(CancellationToken cancellationToken)
    {
        if (isLoaded)
        {
            return;
        }

        var result = await userRepository.GetUserInfoAsync(cancellationToken);
        if (!result.IsSuccessful)
        {
            throw result.StatusCode is < 0 or >= 500
                ? new NetworkErrorException(result.Error)
                : new HttpRequestException(result.Error, null, (System.Net.HttpStatusCode)result.StatusCode);
        }

        userRecord = result.Data;
        isLoaded = true;
        IsPremium = userRecord.IsPremium;
        OnPropertyChanged(string.Empty);
    }
}
