/*
 * Shows the app's version and build, and offers two commands that navigate through Shell routes to
 * the terms-of-use and privacy-policy pages, each call passed through the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using JetBrains.Annotations;

namespace EveryDollar.Domains.Profile.Pages;

[PublicAPI]
public partial class SmartMoneyAboutPage : ContentPage
{
  public SmartMoneyAboutPage()
  {
    // The commands are set before InitializeComponent because they have no change notification, so
    // XAML bindings must find them already assigned.
    this.TermsCommand = new AsyncRelayCommand(GoToTermsAsync);
    this.PrivacyPolicyCommand = new AsyncRelayCommand(GoToPrivacyPolicyAsync);
    this.InitializeComponent();
  }

  public IAsyncRelayCommand TermsCommand { get; }
  public IAsyncRelayCommand PrivacyPolicyCommand { get; }

  public string AppInformationLabel
  {
    get
    {
      // Rebuilt on each read from VersionTracking, for example version "1.2" with build "34" gives
      // "Version 1.2 (34)".
      return $"Version {VersionTracking.CurrentVersion} ({VersionTracking.CurrentBuild})";
    }
  }

  private static async Task GoToTermsAsync()
  {
    await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
      async () => await Shell.Current.GoToAsync("SmartMoneyTermsOfUsePage")
    );
  }
  
  private static async Task GoToPrivacyPolicyAsync()
  {
    await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
      async () => await Shell.Current.GoToAsync("SmartMoneyPrivacyPolicyPage")
    );
  }
}
