/*
 * Content view whose XAML bindings read from a ProjectedExtraAmountViewModel taken from the app's
 * service provider.
 */
using EveryDollar.Domains.SmartMoney.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.SmartMoney.Subviews.Dashboard
{
	public partial class ProjectedAmountHeaderView : ContentView
	{
		public ProjectedAmountHeaderView()
		{
			InitializeComponent();
			// GetRequiredService throws during construction if the view model isn't registered.
			BindingContext = Startup.ServiceProvider.GetRequiredService<ProjectedExtraAmountViewModel>();
		}
	}
}
