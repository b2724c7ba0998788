/*
 * Code-behind for a XAML-defined ContentView that has no state, events or bindings set in C#.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class LorrivikPlusHeroView : ContentView
{
  public LorrivikPlusHeroView()
  {
    InitializeComponent();
  }
}
