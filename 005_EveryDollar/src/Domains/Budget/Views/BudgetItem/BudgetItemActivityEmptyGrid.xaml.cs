/*
 * A MAUI content view whose content comes entirely from its compiled XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemActivityEmptyGrid : ContentView
{
	public BudgetItemActivityEmptyGrid()
	{
		// Builds the children declared in the XAML.
		InitializeComponent();
	}
}
