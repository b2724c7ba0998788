/*
 * A tappable close icon for modal screens. Close runs a bound DismissCommand when one is set;
 * otherwise it navigates back itself, popping the modal page when there is no Shell or going back
 * one Shell route through EveryDollarErrorHandler. AndroidColor is copied into the image's Color
 * only on Android devices.
 */
#nullable disable
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System;
using System.Threading.Tasks;
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
namespace EveryDollar.Shared.Controls.Buttons;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class CloseModalButton : SvgImage
{
	/// <summary>
	/// Its change callback is the only place that copies the value into Color; on other platforms
	/// setting it leaves the image unchanged.
	/// </summary>
	public static readonly BindableProperty AndroidColorProperty =
		BindableProperty.Create(
			propertyName: "AndroidColor",
			returnType: typeof(Microsoft.Maui.Graphics.Color),
			declaringType: typeof(CloseModalButton),
			defaultValue: default(Microsoft.Maui.Graphics.Color),
			defaultBindingMode: 	BindingMode.OneWay,
			propertyChanged: AndroidColorPropertyChanged);

	public static readonly BindableProperty DismissCommandProperty =
		BindableProperty.Create(
			propertyName: "DismissCommand",
			returnType: typeof(System.Windows.Input.ICommand),
			declaringType: typeof(CloseModalButton),
			defaultValue: default(System.Windows.Input.ICommand),
			defaultBindingMode: 	BindingMode.OneWay);

    public CloseModalButton()
    {
        
		InitializeComponent();
    }

    public Microsoft.Maui.Graphics.Color AndroidColor
    {
        get { return (Microsoft.Maui.Graphics.Color)GetValue(AndroidColorProperty); }
        set { SetValue(AndroidColorProperty, value); }
    }

    public System.Windows.Input.ICommand DismissCommand
    {
        get { return (System.Windows.Input.ICommand)GetValue(DismissCommandProperty); }
        set { SetValue(DismissCommandProperty, value); }
    }

	/// <summary>
	/// CommunityToolkit.Mvvm generates a CloseCommand property from this method, so XAML can bind
	/// to it.
	/// </summary>
	[CommunityToolkit.Mvvm.Input.RelayCommand]
    public async Task Close()
    {
        if (DismissCommand != null)
        {
            // Null is always passed as the parameter, and the return skips the built-in navigation
            // so the command fully owns dismissal.
            DismissCommand.Execute(null);
            return;
        }

        await CloseUpgradeModals();
    }

    private async Task CloseUpgradeModals()
    {
		// With no Shell, navigation falls back to this element's own Navigation stack.
		if (Shell.Current == null) 
        {
            // Without a shell, fall back to closing the modal page
            await Navigation.PopModalAsync();
            return;
        }
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () => {
	            // The ".." route goes back one level from the current Shell location.
	            await Shell.Current.GoToAsync("..");
	        }
        );

    }

    private static void AndroidColorPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
	    // A reset to the default value (null) fails the Color pattern, so Color keeps its previous
	    // value.
	    if (bindable is CloseModalButton button 
	        && newvalue is Microsoft.Maui.Graphics.Color newAndroidColor)
	    {
		    if (DeviceInfo.Current.Platform == DevicePlatform.Android)
		    {
			    button.Color = newAndroidColor;
		    }
	    }
    }

}
