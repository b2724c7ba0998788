/*
 * A close icon for modal pages whose command dismisses the current modal. It navigates back
 * through Shell when a Shell exists and pops the modal stack otherwise. It picks a
 * platform-specific image and copies the AndroidColor property into its Color only on Android.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Shared.User.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CloseModalButton : SvgImage
{
    public static readonly BindableProperty AndroidColorProperty = BindableProperty.Create(
        propertyName: nameof(AndroidColor),
        returnType: typeof(Color),
        declaringType: typeof(CloseModalButton),
        defaultBindingMode: BindingMode.OneWay,
        propertyChanged: AndroidColorPropertyChanged
    );

    public CloseModalButton()
    {
        // The command is created before InitializeComponent, so it is already set while the XAML
        // is loaded.
        CloseCommand = new AsyncRelayCommand(CloseUpgradeModals);

        InitializeComponent();

        Source = DeviceInfo.Platform == DevicePlatform.Android ? "close" : "ios_close";
    }

    public IAsyncRelayCommand CloseCommand { get; }

    public Color AndroidColor
    {
        get => (Color)GetValue(AndroidColorProperty);
        set => SetValue(AndroidColorProperty, value);
    }

    private async Task CloseUpgradeModals()
    {
        // Some of our modals are pushed with Navigation, the rest use Shell.PresentationMode = PresentationMode.Modal.
        // Shell modal presentation overrides the modal page behavior, so Navigation.PopModalAsync() will not work there.
        // Instead, we have to do Shell.Current.GoToAsync("..");
        if (Shell.Current == null)
        {
            await Navigation.PopModalAsync();
            return;
        }

        // Only the Shell navigation runs through EveryDollarErrorHandler; the PopModalAsync path
        // above does not.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => await Shell.Current.GoToAsync(".."));
    }

    private static void AndroidColorPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        // Changes on other objects, or to a value that is not a Color, such as null, are ignored.
        if (bindable is not CloseModalButton closeModalButton || newvalue is not Color newColor)
        {
            return;
        }

        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            closeModalButton.Color = newColor;
        }
    }
}
