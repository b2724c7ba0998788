/*
 * Card view that binds its compiled XAML to a view model taken from the app-wide service provider.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

using EveryDollar.Domains.Dashboard.ViewModels.Components;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Dashboard.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SmartMoneyLockedStateComponentTemplate : EveryDollar.Shared.Controls.LorrivikCard
{
	public SmartMoneyLockedStateComponentTemplate()
	{
		InitializeComponent();
		// GetRequiredService throws if the interface is unregistered, so registration must happen
		// before this card is created.
		BindingContext = Startup.ServiceProvider.GetRequiredService<ISmartMoneyLockedStateComponentViewModel>();
	}
}
