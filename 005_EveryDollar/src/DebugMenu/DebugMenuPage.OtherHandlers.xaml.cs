/*
 * Event handlers and commands for a debug menu page: most log a message and then open a debug page
 * through Shell or PageRouting, while others show a toast, write test log entries, crash the app
 * on purpose, or read and clear stored preferences. The handlers share no state apart from the
 * page's LocalStorageKey entry and the static Log, PreferenceManager and Preferences objects.
 * Async handlers declared as void catch their own exceptions where a failure is expected, so a
 * failure gets logged instead of reaching the UI thread unobserved.
 */
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Extensions;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.Core.Extensions;
using EveryDollar.Device;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Maui.Storage;
using Lorrivik.Core.Helpers;
using EveryDollar.ViewModels;
using System.Net.Http.Json;
using Lorrivik.Environments;
using CommunityToolkit.Maui.Alerts;
using System.Net.Http.Headers;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using EveryDollar.Common.Gamification;
using EveryDollar.Shared.Mobile.Gamification;
using EveryDollar.Tracking;
using EveryDollar.Services;
using EveryDollar.Common;
using EveryDollar.Pages.Debug;
using EveryDollar.View;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.DebugMenu;

public sealed partial class DebugMenuPage
{
    public DebugMenuPage()
	{
        InitializeComponent();
    }
    
    private async void GoToApiSwitcher(object sender, EventArgs e)
    {
        Log.Info("apiSwitcher button tapped");
        // Navigates to the SuperInsightsDebug route, not to a page named after the API switcher.
        await Shell.Current.GoToAsync($"{nameof(SuperInsightsDebug)}");
    }

    private async void GoToSmartMoney(object? sender, EventArgs e)
    {
        try
        {
            // Only shows a toast; no navigation happens.
            var debug3Alert = Toast.Make("3.0 still can't be configured.  Sorry");
            await debug3Alert.Show();
        }
        catch (Exception ex)
        {
            Log.Exception(ex);
        }
    }

    [RelayCommand]
    private async Task GoToLottieDebugPage()
    {
        Log.Info("Going to LottieDebugPage");
        await PageRouting.NavigateAsync(Shell.Current, $"{nameof(AnimationsPage)}");
    }

    private async void GoToControlSandbox(object? sender, EventArgs e)
    {
        Log.Info("Going to Sandbox");
        await PageRouting.NavigateAsync(Shell.Current, $"{nameof(SandboxPage)}");
    }

    private async void GoToModalDebugPage(object? sender, EventArgs e)
    {
        Log.Info("Going to the Modal page");
        await PageRouting.NavigateAsync(Shell.Current, $"{nameof(ModalPage)}");
    }

    [RelayCommand]
    private async Task GoToBottomSheetDialog()
    {
        Log.Info("Going to Modal BOTTOM SHEET");
        await PageRouting.NavigateAsync(Shell.Current, $"{nameof(BottomSheetPage)}");
    }

    private async void LogException(object sender, EventArgs eventArgs)
    {
        Log.Info("Clicked on the Exception Logger Button");
        // Records a synthetic error with a message, then tries the IMobileLogger overload that
        // takes event fields.
        Log.Error(new Exception("Test Exception!"), "Just Testing");

        try
        {
            // Resolving or calling the mobile logger can throw; the catch keeps this handler from
            // crashing the page.
            var logger = Logger.GetInstance<IMobileLogger>();
            logger.LogEvent("JandM", category: "Testing", screenName: "LoggerTest", action: "Message", label: "This is super cool");
        }
        catch (Exception ex)
        {
            Log.Exception(ex, "Error logging New Log Param Overload");
        }
    }

    public void CrashApp(object? sender, EventArgs eventArgs)
    {
        // Clears the log first, then throws on purpose with no catch so the app terminates.
        Log.Clear();
        throw new Exception("Throwing test Exception");
    }

    private async void CheckThisKeyValue(object? sender, EventArgs eventArgs)
    {
        // Stays as "key not found" only when the entry text is null.
        var keyValueFromLocalStorage = "key not found";
        var valueTobeSearch = LocalStorageKey.Text;
        var localData = await PreferenceManager.GetLocalDataAsync();
        if (valueTobeSearch != null)
        {
            // When the key is missing, result stays null, so the alert shows "no value stored" for
            // it, just as it does for a key whose stored value is null.
            localData.TryGetValue(valueTobeSearch, out var result);
            keyValueFromLocalStorage = result != null ? result : "no value stored";
        }

        await Shell.Current.DisplayAlert("Key Value", $"{LocalStorageKey.Text} {keyValueFromLocalStorage}", "OK");
    }

    private async void CleanLocalStorage(object? sender, EventArgs eventArgs)
    {
        try
        {
            // Nothing is cleared unless the user taps "Yes".
            var cleanOutStorage = await Shell.Current.DisplayAlert("Clean Local Storage", $"Are you sure you wanna proceed?", "Yes", "No");
            if (cleanOutStorage)
            {
                // Clears PreferenceManager's data first, then the default MAUI Preferences store.
                PreferenceManager.Cleanup();
                Preferences.Default.Clear();
                await Shell.Current.DisplayAlert("Local Storage", $"Local Storage was cleaned", "OK");
            }
        }
        catch (Exception e)
        {
            Log.Exception(e);
        }
    }
}
