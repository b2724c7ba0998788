/*
 * Popup that, when its dismiss command runs, logs a close-tap analytics event tagged with the
 * screen that opened it and then closes itself.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Shared.Transactions;

public partial class OneTapPopupView : Popup
{
    private readonly string initiatorScreenName;

    /// <summary>
    /// 85% of the display in device-independent units: pixels divided by density, e.g. 1080 px at
    /// density 3 gives 360, so 306 wide.
    /// </summary>
    public static Size PopupSize => new(0.85 * (DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density),
        0.85 * (DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density));

    public OneTapPopupView(string initiatorScreenName)
    {
        this.initiatorScreenName = initiatorScreenName;
        DismissCommand = new RelayCommand(OnDismissTapped);
        InitializeComponent();
    }

    public RelayCommand DismissCommand { get; }

    private void OnDismissTapped()
    {
        // The event is tracked before Close so the tap is logged.
        new ElementTapped
        {
            Screen = this.initiatorScreenName,
            Element = "OneTapPopupModalClose"
        }.Track();
        this.Close();
    }
}
