/*
 * Holds the code typed on the email verification screen and passes it to the identity model for
 * checking, or asks it to send a new code; IsCodeFilled is re-announced whenever VerificationCode
 * changes.
 */
namespace EveryDollar.Loading.ViewModels;

using CommunityToolkit.Mvvm.ComponentModel;
using Domains.Identity.Models;
using EveryDollar.Common.User;
using System.Threading;
using System.Threading.Tasks;

public class EmailVerificationViewModel : ObservableObject
{
    private readonly IUserModel userModel;

    private readonly IIdentityModel identityModel;

    private string verificationCode;

    public EmailVerificationViewModel(IUserModel userModel, IIdentityModel identityModel)
    {
        this.userModel = userModel;
        this.identityModel = identityModel;
        this.verificationCode = string.Empty;
    }

    /// <summary>
    /// True only at exactly six characters, so it starts false with the empty code.
    /// </summary>
    public bool IsCodeFilled => VerificationCode.Length == 6;

    public string VerificationCode
    {
        get => verificationCode;
        set
        {
            // SetProperty returns false for an unchanged value, so IsCodeFilled is re-notified
            // only on a real change.
            if (SetProperty(ref verificationCode, value))
                OnPropertyChanged(nameof(IsCodeFilled));
        }
    }

    public string VerificationCodeMessage => $"We've sent a verification code to {userModel.Email}.";

    public async Task<bool> ValidateVerificationCodeAsync()
    {
        var result = await identityModel.ValidateVerificationCodeAsync(verificationCode, CancellationToken.None);
        if (!result)
        {
            // A rejected code clears the field, which also resets IsCodeFilled through the setter.
            VerificationCode = string.Empty;
        }

        return result;
    }

    public async Task SendVerificationCodeAsync()
        => await identityModel.CreateVerificationCodeAsync(CancellationToken.None);
}
