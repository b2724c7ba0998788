/*
 * Hosts a ContentView whose layout is defined entirely in XAML, and constructing it only loads
 * that markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Hotspots.Pages;

public partial class LorrivikPlusAdvantageCalloutView : ContentView
{
  public LorrivikPlusAdvantageCalloutView()
  {
    InitializeComponent();
  }
}
