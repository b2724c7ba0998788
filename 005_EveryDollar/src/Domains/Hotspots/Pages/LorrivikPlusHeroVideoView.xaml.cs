/*
 * ContentView code-behind whose constructor only builds the view from XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Microsoft.Maui.Controls.Xaml;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class LorrivikPlusHeroVideoView : ContentView
{
  public LorrivikPlusHeroVideoView()
  {
    // Named XAML elements stay unset until this call returns.
    InitializeComponent();
  }
}
