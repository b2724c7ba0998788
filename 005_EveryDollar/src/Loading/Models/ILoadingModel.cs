using System.ComponentModel;
using EveryDollar.Configuration;
using EveryDollar.Common;

namespace EveryDollar.Loading.Models;

/// <summary>
/// Sign-in, session, outage and data-load state used during launch.
/// </summary>
public interface ILoadingModel : INotifyPropertyChanged
{
    /// <summary>
    /// AXID is used in various SSO related calls.  This is analogous to a session key in web.
    /// </summary>
    string? Axid { get; }

    /// <summary>
    /// Determines if the user's email has been verified.
    /// </summary>
    bool IsEmailVerified { get; }

    /// <summary>
    /// Indicates if we signed in within this application session AND successfully retrieved an Id from the IDP.  Unlike Xamarin, this does not indicate complete session state (that is
    /// stored in the keychain.
    /// </summary>
    bool IsAuthenticated { get; }

    /// <summary>
    /// Refreshes the outage status based on the current scheduled maintenance.
    /// </summary>
    Task RefreshOutageStatus();

    /// <summary>
    /// Gets the outage status, by default this is set to false after the network is detected to be online.
    /// </summary>
    OutageStatus OutageStatus { get; }

    /// <summary>
    /// Executes the calls to load all the user data for targeted updates.
    /// </summary>
    Task LoadBasicUserDataAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Executes the calls to fully load all of the user's data to populate this mobile app's models and services.
    /// </summary>
    Task LoadUserDataAsync(UserPlatformType userPlatformType, CancellationToken cancellationToken);

    /// <summary>
    /// Signs in using the browser SSO page provided by the IDP.
    /// </summary>
    /// <exception cref="ApiException"></exception>
    Task<bool> SignInAsync();

    /// <summary>
    /// Signs up using the browser SSO page provided by the IDP.
    /// </summary>
    /// <exception cref="ApiException"></exception>
    Task<bool> SignUpAsync();

    /// <summary>
    /// Determines if a new device analytics event should be fired.
    /// </summary>
    Task<bool> ShouldFireNewDeviceLoginEvent();

    /// <summary>
    /// Presents a biometric authentication prompt to the user to authenticate using Face or TouchId. 
    /// </summary>
    /// <returns>AuthenticateAsync returns true if device supports and Biometrics authentication prompt was successful, otherwise returns false</returns>
    Task<bool> AuthenticateAsync();

    /// <summary>
    /// Checks whether the app should force restriction due to expired version
    /// </summary>
    /// <returns>
    /// a reason - to return to the appropriate app store so the user can update their app
    /// NULL - when there is no restriction necessary and the loading flow can continue
    /// </returns>
    Task<string?> CheckAppVersionLockoutAsync(UserPlatformType determineDevice, int buildNumber);
}
