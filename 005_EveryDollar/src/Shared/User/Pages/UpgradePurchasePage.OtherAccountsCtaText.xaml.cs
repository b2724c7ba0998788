/*
 * Adds to the upgrade purchase page a bindable string property for call-to-action text, which
 * defaults to "Upgrade Now" and binds two-way by default.
 */
using EveryDollar.Common.Messenger.User.PurchaseUpgrade;
using EveryDollar.Common.Purchase.Model;
using EveryDollar.Common.Purchase.Response;
using EveryDollar.Source;
using EveryDollar.Shared.Common.Behaviors;
using EveryDollar.Shared.Common.Controls;
using EveryDollar.Shared.Common.Extensions;
using EveryDollar.Shared.Notification.Services;
using EveryDollar.Shared.Notification.Services.Marketing;
using EveryDollar.Shared.Purchase.Services;
using EveryDollar.Shared.Purchase.Services.InAppProcessing;
using EveryDollar.Shared.Ui.Services;
using EveryDollar.Shared.Ui.Services.Alerts;
using EveryDollar.Shared.Ui.Services.Browser;
using EveryDollar.Shared.User.ViewModels.Purchase;


namespace EveryDollar.Shared.User.Pages;

public partial class UpgradePurchasePage : ContentPage
{
    /// <summary>
    /// This property reads and writes AccountsCtaTextProperty, so the "Upgrade Now" default and any
    /// binding apply to it.
    /// </summary>
    public string AccountsCtaText
    {
        // GetValue returns object, so the cast is needed; the stored value is read for this page
        // instance, even though the key is static.
        get => (string)GetValue(AccountsCtaTextProperty);
        set => SetValue(AccountsCtaTextProperty, value);
    }

    /// <summary>
    /// Because the default mode is TwoWay, a bound source also receives values set on the page
    /// unless its binding picks another mode.
    /// </summary>
    public static readonly BindableProperty AccountsCtaTextProperty =
        BindableProperty.Create(nameof(AccountsCtaText), typeof(string), typeof(UpgradePurchasePage), "Upgrade Now", BindingMode.TwoWay);
}
