/*
 * A tappable ad area that opens an upgrade flow: the test purchase route when that feature flag is
 * on, otherwise a modal primer page. A flag ignores repeat taps while navigation is awaited.
 */
using EveryDollar.Shared.User.Pages;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Common;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AdPlacement : AspectRatioContainer
{
    /// <summary>
    /// Defaults to two-way, so a bound source also receives values set on the control.
    /// </summary>
    public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(AdPlacement), defaultBindingMode: BindingMode.TwoWay);   
    public string Image 
    {
        get => (string)GetValue(ImageProperty);
        set => SetValue(ImageProperty, value);
    }

    private readonly IAppFeatures appFeatures;
    private bool isOpening;

    public AdPlacement()
    {
        // Taken from the app-wide provider, since XAML creates the control without arguments;
        // throws if IAppFeatures is not registered.
        appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

        InitializeComponent();
    }

    private async void OnTapped(object sender, System.EventArgs e)
    {
        // Taps arriving before the earlier navigation finishes are dropped, so the page opens
        // once.
        if (isOpening)
        {
            return;
        }

        isOpening = true;

        if (appFeatures.IsUpgradePurchaseTestEnabled)
        {
            await Shell.Current.GoToAsync(nameof(UpgradeTestPurchasePage));
        }
        else
        {
            await Navigation.PushModalAsync(new UpgradePrimerPage());
        }

        isOpening = false;
    }
}
