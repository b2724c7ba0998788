/*
 * Shows a debug page bound to a view model built over the registered settings repository.
 */
using EveryDollar.Common;
using EveryDollar.DebugMenu.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.DebugMenu;

public partial class LocalStorageDebugPage : ContentPage
{
  public LocalStorageDebugPage()
  {
    InitializeComponent();
    // GetRequiredService throws when ISettingsRepository is unregistered, so services must be
    // configured before this page is constructed.
    var vm = new LocalStorageDebugViewModel(Startup.ServiceProvider.GetRequiredService<ISettingsRepository>());
    BindingContext = vm;
  }
}
