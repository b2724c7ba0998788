/*
 * A popup with two commands, each logging a tap event under the screen name given at construction:
 * close then dismisses the popup, and learn more opens a help article in the browser.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using System.Windows.Input;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class DebtSyncPopupView : Popup
{
    private readonly string initiatorScreenName;

    /// <summary>
    /// Takes 90% of the screen width and 80% of its height in device-independent units; a
    /// 1080-pixel-wide display at density 3 gives 360, so 324.
    /// </summary>
    public static Size PopupSize => new(0.9 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density), 0.8 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density));

    public DebtSyncPopupView(string initiatorScreenName)
    {
        this.initiatorScreenName = initiatorScreenName;

        // The commands are created before InitializeComponent, so they already exist when the XAML
        // loads.
        CloseCommand = new Command(OnDebtSyncModalClose);
        LearnMoreCommand = new AsyncRelayCommand(OnDebtSyncModalLearnMore);

        InitializeComponent();
    }

    public ICommand CloseCommand { get; }

    public IAsyncRelayCommand LearnMoreCommand { get; }

    private void OnDebtSyncModalClose()
    {
        new ElementTapped
        {
            Screen = initiatorScreenName,
            Element = "DebtSyncModalClose",
        }.Track();

        Close();
    }

    /// <summary>
    /// The tap tracking and the browser launch both run inside the shared error handler.
    /// </summary>
    private async Task OnDebtSyncModalLearnMore() =>
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            new ElementTapped
            {
                Screen = initiatorScreenName,
                Element = "DebtSyncModalLearnMore",
            }.Track();

            await Browser.OpenAsync("https://help.budget-app.example/hc/en-us/articles/11972956062093");
        });
}
