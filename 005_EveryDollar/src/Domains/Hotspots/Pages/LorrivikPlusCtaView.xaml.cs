/*
 * Plain ContentView code-behind that only builds its XAML layout.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Microsoft.Maui.Controls.Xaml;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class LorrivikPlusCtaView : ContentView
{
	public LorrivikPlusCtaView()
	{
		// Loads the XAML tree, so any code that touches named elements must come after this call.
		InitializeComponent();
	}
}
