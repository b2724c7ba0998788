/*
 * A debug page that shows the stored authentication tokens and the user's Axid, and lets a tester
 * refresh, tamper with, delete or copy them. Each action goes through the shared auth service and
 * then calls ShowCurrentValuesAsync to reload the labels. That method also caches the tokens in
 * the authData field, which the refresh and copy handlers reuse, so those handlers see nothing
 * until the values have been shown at least once.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.DebugMenu;

using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Shared.Authentication;
using EveryDollar.Shared.Extensions;
using Microsoft.Extensions.DependencyInjection;

public partial class AuthenticationDebugPage : ContentPage
{
    private readonly AuthService authService;
    private readonly IUserModel userModel;

    private AuthData authData;

    public AuthenticationDebugPage()
    {
        this.InitializeComponent();

        // The `as` cast means the registered IAuthService must be an AuthService; any other
        // implementation leaves this field null.
        authService = Startup.ServiceProvider.GetRequiredService<IAuthService>() as AuthService;
        userModel = Startup.ServiceProvider.GetRequiredService<IUserModel>();
        // Binding the page to itself lets the XAML reach the generated RefreshTokenButtonCommand.
        this.BindingContext = this;
    }

    private async void OnValuesPresentClicked(object sender, EventArgs e)
    {
        await ShowCurrentValuesAsync();
    }

    private async Task ShowCurrentValuesAsync()
    {
        this.authData = this.authService.GetAuthData();

        if (this.authData == null)
        {
            await this.DisplayAlert("Logged Out", "No authentication data is present in Secure Storage.");
            this.ExistingTokensContainer.IsVisible = false;
            return;
        }

        this.ExistingTokensContainer.IsVisible = true;
        this.IdTokenLabel.Text = $"Id Token: {this.authData.IdToken}";
        this.AccessTokenLabel.Text = $"Access Token: {this.authData.AccessToken}";
        this.RefreshTokenLabel.Text = $"Refresh Token: {this.authData.RefreshToken}";
        this.AxidLabel.Text = $"Axid: {this.userModel.Axid}";

        var timeUntilIdTokenExpires = this.authData.IdTokenExpiresAt - DateTimeOffset.Now;
        // The hh:mm:ss custom format drops the sign of a TimeSpan, so it is added by hand; a token
        // that expired 90 seconds ago shows as -00:01:30.
        var negativeSignIfApplicable = timeUntilIdTokenExpires < TimeSpan.Zero ? "-" : string.Empty;
        this.IdTokenExpirationLabel.Text = $"Id Token Expires In: {negativeSignIfApplicable}{timeUntilIdTokenExpires:hh\\:mm\\:ss}\n " +
                                           $"({this.authData.IdTokenExpiresAt.ToLocalTime()})";
    }

    /// <summary>
    /// The generator strips the "On" prefix and "Async" suffix, so this method is exposed as
    /// RefreshTokenButtonCommand.
    /// </summary>
    [RelayCommand]
    private async Task OnRefreshTokenButtonAsync()
    {
        try
        {
            await this.authService.RefreshAsync(this.authData);
        }
        catch (Exception ex)
        {
            await this.DisplayAlert(ex.GetType().Name, ex.Message);
        }

        // Runs whether or not the refresh threw, so the labels show whatever is stored afterwards.
        await this.ShowCurrentValuesAsync();
    }

    private async void OnForceIdTokenExpirationClicked(object sender, EventArgs e)
    {
        // `with` builds a changed copy of the record, leaving the original instance as it was.
        await this.UpdateAuthDataAsync((original) => original with { IdTokenExpiresAt = Dates.SubtractHours(DateTimeOffset.Now, 1) });
    }

    private async void OnForceRefreshTokenExpirationClicked(object sender, EventArgs e)
    {
        await this.UpdateAuthDataAsync((original) => original with { RefreshToken = "expired!" + original.RefreshToken });
    }

    private async Task UpdateAuthDataAsync(Func<AuthData, AuthData> mutator)
    {
        // Checks the service rather than the cached field, so this works before the values have
        // been shown.
        if (!this.authService.IsAuthenticated)
        {
            await this.DisplayAlert("AuthData Null", "AuthData is null");
            this.ExistingTokensContainer.IsVisible = false;
            return;
        }

        await this.authService.UpdateAuthDataAsync(mutator);

        await this.ShowCurrentValuesAsync();
    }

    private async void OnDeleteAuthDataObject(object sender, EventArgs e)
    {
        await this.authService.ClearAuthDataAsync();
        // The cached authData is not cleared, so the copy buttons still return the old tokens
        // until the values are shown again.
        this.ExistingTokensContainer.IsVisible = false;
    }

    private async void OnCopyToClipboardClicked(object sender, EventArgs e)
    {
        if (this.authData == null)
        {
            await this.DisplayAlert("No Tokens", "No tokens to copy.");
            return;
        }

        // If the sender matches none of the buttons, an empty string is copied.
        string toCopy = string.Empty;
        if (sender == this.CopyAccessTokenButton)
        {
            toCopy = this.authData.AccessToken;
        }
        else if (sender == this.CopyIdTokenButton)
        {
            toCopy = this.authData.IdToken;
        }
        else if (sender == this.CopyRefreshTokenButton)
        {
            toCopy = this.authData.RefreshToken;
        }
        else if (sender == this.CopyAxidButton)
        {
            toCopy = this.userModel.Axid;
        }

        await Clipboard.Default.SetTextAsync(toCopy);
        await this.DisplayAlert("Copied", "Token copied to clipboard.");
    }
}
