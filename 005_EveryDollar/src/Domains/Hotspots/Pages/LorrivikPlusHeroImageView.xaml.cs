/*
 * ContentView shell that adds no behavior beyond loading its XAML layout when it is constructed.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class LorrivikPlusHeroImageView : ContentView
{
  public LorrivikPlusHeroImageView()
  {
    InitializeComponent();
  }
}
