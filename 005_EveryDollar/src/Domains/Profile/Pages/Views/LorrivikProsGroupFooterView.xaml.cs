/*
 * XAML-backed ContentView in which the Colors alias takes precedence over the Colors type that the
 * Microsoft.Maui.Graphics import would otherwise supply.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class LorrivikProsGroupFooterView : ContentView
{
	public LorrivikProsGroupFooterView()
	{
		InitializeComponent();
	}
}
