/*
 * MAUI content view whose visual content is defined entirely in its paired XAML markup, with no
 * added logic.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public sealed partial class ErrorModality : ContentView
{
	public ErrorModality()
	{
		// Builds the elements declared in the XAML; without this call the view shows nothing.
		InitializeComponent();
	}
}
