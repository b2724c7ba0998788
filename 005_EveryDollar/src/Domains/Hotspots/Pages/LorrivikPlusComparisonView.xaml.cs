/*
 * ContentView code-behind with no logic of its own, since everything it shows is declared in XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class LorrivikPlusComparisonView : ContentView
{
  public LorrivikPlusComparisonView()
  {
    InitializeComponent();
  }
}
