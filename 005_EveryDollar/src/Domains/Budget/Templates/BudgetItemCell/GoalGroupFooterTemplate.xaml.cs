/*
 * Code-behind for a Grid whose content is declared in its paired XAML, which the attribute
 * compiles at build time.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GoalGroupFooterTemplate : Grid
{
	public GoalGroupFooterTemplate()
	{
		// Creates the child views declared in the XAML; they do not exist until this runs.
		InitializeComponent();
	}
}
