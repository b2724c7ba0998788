/*
 * Code-behind for a MAUI view compiled from XAML, whose constructor only builds its markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace EveryDollar.Domains.Budget.Templates.Budget
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BudgetMonthTemplate : ContentView
	{
		public BudgetMonthTemplate()
		{
			// Named XAML elements stay null until this call runs.
			InitializeComponent();
		}
	}
}
