/*
 * A .NET MAUI content view whose constructor only loads its compiled XAML layout.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.Budget;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SelectedBudgetMonthTemplate : ContentView
{
	public SelectedBudgetMonthTemplate()
	{
		// Builds the child elements declared in the markup; without this call the view stays
		// empty.
		InitializeComponent();
	}
}
