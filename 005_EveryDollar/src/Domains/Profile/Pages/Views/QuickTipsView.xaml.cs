/*
 * Gives its content a view model from the app's service provider and rotates a chevron as the
 * QuickTipExpanderRef expander opens or closes.
 */
using CommunityToolkit.Maui.Core;
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages.Views;

public partial class QuickTipsView : CommunityToolkit.Maui.Views.Expander
{
  public QuickTipsView()
  {
    InitializeComponent();
    // GetRequiredService throws if QuickTipsViewModel is not registered.
    BindingContext = Startup.ServiceProvider.GetRequiredService<QuickTipsViewModel>();
    QuickTipExpanderRef.ExpandedChanged += OnExpandedChanged;
  }

  private void OnExpandedChanged(object? sender, ExpandedChangedEventArgs e)
  {
    // Rotates the chevron to 180 degrees when expanded and back to 0 when collapsed, over 250 ms
    // at constant speed.
    ChevronRef.RotateTo(e.IsExpanded ? 180 : 0, 250, Easing.Linear);
  }
}
