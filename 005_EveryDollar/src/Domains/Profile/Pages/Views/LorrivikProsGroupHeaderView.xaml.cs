using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using FontFamily = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class LorrivikProsGroupHeaderView : ContentView
{
	/// <summary>
	/// Header showing GroupName. Its BindingContext must be a LorrivikProGroup, because the XAML
	/// compiles its binding against that type.
	/// </summary>
	public LorrivikProsGroupHeaderView()
	{
		// Loads the XAML and its compiled binding. The binding resolves once the list assigns the
		// group.
		InitializeComponent();

	}
}
