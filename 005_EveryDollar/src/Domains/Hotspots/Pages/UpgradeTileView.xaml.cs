/*
 * ContentView whose content is declared in XAML, while the Colors and FontFamily aliases point
 * those names at the design-system types in this file's C#.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Microsoft.Maui.Controls.Xaml;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using FontFamily = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class UpgradeTileView : ContentView
{
  public UpgradeTileView()
  {
    InitializeComponent();
  }
}
