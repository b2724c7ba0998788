/*
 * Code-behind for the profile page: the constructor resolves the view model and feature flags from
 * the app's service provider, and each tap handler becomes a generated command the XAML binds to.
 * Most handlers navigate by Shell routes named after page types. Others open the system browser,
 * push a modal feedback page, show the share sheet or sign out. The view model's premium flag
 * chooses the shared link, and a feature flag chooses the coaching link.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Configuration;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Mobile.InAppPurchase;
using System.Reactive.Linq;

namespace EveryDollar.Domains.Profile.Pages;

public partial class ProfilePage : ContentPage
{
    private readonly ProfileViewModel profileViewModel;
    private readonly IAppFeatures appFeatures;

    public ProfilePage()
    {
        InitializeComponent();

        // ServiceProvider is dereferenced with the null-forgiving operator, so creating this page
        // before it is assigned throws a NullReferenceException.
        var serviceProvider = Startup.ServiceProvider!;
        // The same view model instance is the binding context and is read again by the share
        // handler for its premium flag.
        BindingContext = profileViewModel = serviceProvider.GetRequiredService<ProfileViewModel>();
        appFeatures = serviceProvider.GetRequiredService<IAppFeatures>();
    }

    /// <summary>
    /// RelayCommand generates a command property named without the On prefix and Async suffix, for
    /// example MyFeedTappedCommand.
    /// </summary>
    [RelayCommand]
    private static async Task OnMyFeedTappedAsync()
        => await Shell.Current.GoToAsync(nameof(ContentFeedPage));

    [RelayCommand]
    private static async Task OnLearnToBudgetTappedAsync()
        => await Shell.Current.GoToAsync(nameof(LearnToBudgetPage));

	[RelayCommand]
	private static async Task OnTrackProgressTappedAsync()
        => await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
    {
        // The settings are resolved inside the error-handling wrapper on every tap, so a
        // resolution or browser failure is handled there instead of escaping the command.
        var environmentSettings = Startup.ServiceProvider!.GetRequiredService<EnvironmentSettings>();

        await Browser.OpenAsync(environmentSettings.LorrivikPlusTrackUrl, BrowserLaunchMode.SystemPreferred);
    });

	[RelayCommand]
	private static async Task OnLorrivikProsTappedAsync()
		=> await Shell.Current.GoToAsync(nameof(LorrivikProsPage));

	/// <summary>
	/// The flag is read on each tap, so a change in feature state applies without rebuilding the
	/// page.
	/// </summary>
	[RelayCommand]
	private async Task OnGroupCoachingTappedAsync()
		=> await Browser.OpenAsync(
			appFeatures.IsGroupCoachingEnabled
				? "https://www.budgetcompany.example/plus/everydollar/group-coaching?int_fmt=button&int_cmpgn=everydollar-group-coaching&int_dept=everydollar_bu&int_dscpn=group_coaching_premium_users_mobile&int_lctn=in-app_mobile"
				: "https://www.budgetcompany.example/plus/everydollar/intro-to-everydollar?int_fmt=button&int_cmpgn=everydollar-group-coaching&int_dept=everydollar_bu&int_dscpn=onboarding-budgeting-101-free-users_mobile&int_lctn=in-app_mobile",
			BrowserLaunchMode.SystemPreferred);

	[RelayCommand]
	private static async Task OnHelpTappedAsync()
        => await Shell.Current.GoToAsync(nameof(HelpPage));

	[RelayCommand]
	private async Task OnAppFeedbackTappedAsync()
        => await Navigation.PushModalAsync(new FeedbackPage(), true);

    [RelayCommand]
	private static async Task OnFeatureRequestTappedAsync()
        => await Shell.Current.GoToAsync(nameof(FeatureRequestPage));

    [RelayCommand]
	private static async Task OnRemindersTappedAsync()
        => await Shell.Current.GoToAsync(nameof(RemindersPage));

	[RelayCommand]
	private static async Task OnSettingsTappedAsync()
        => await Shell.Current.GoToAsync(nameof(SettingsPage));

	[RelayCommand]
	private static async Task OnAboutTappedAsync()
		=> await Shell.Current.GoToAsync(nameof(AboutPage));

	[RelayCommand]
	private async Task OnShareTappedAsync()
	{
		var shareMessage = new ShareTextRequest
		{
			Title = $"Get started with EveryDollar",
			Uri = profileViewModel.IsPremium
				? $"https://www.budgetcompany.example/plus/everydollar/share?utm_source=mobileshare&utm_medium=mobilesharebutton&utm_campaign=mobileshareability&utm_id=budgetcompany"
				: $"https://www.budgetcompany.example/plus/everydollar?utm_source=mobileshare&utm_medium=mobilesharebutton&utm_campaign=mobileshareability&utm_id=budgetcompany"
		};

		await Share.RequestAsync(shareMessage);
	}

	[RelayCommand]
	private static async Task OnSignOutTappedAsync()
	{
        try
        {
            // The first argument identifies the caller as "ProfilePage.OnSignOutTappedAsync".
            await SessionManagementUtility.Instance.SignOutAndGoToStartAsync(
                nameof(ProfilePage) + "." + nameof(OnSignOutTappedAsync),
                "user");
        }
        catch (OperationCanceledException) { }
        catch (Exception exception)
        {
            exception.LogException();
        }
    }
}
