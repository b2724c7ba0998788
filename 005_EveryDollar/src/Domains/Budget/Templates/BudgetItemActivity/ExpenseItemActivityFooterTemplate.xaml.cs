/*
 * Code-behind for a MAUI Grid whose content comes from its XAML file, loaded by the constructor's
 * InitializeComponent call.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity
{
	public partial class ExpenseItemActivityFooterTemplate : global::Microsoft.Maui.Controls.Grid
	{
		public ExpenseItemActivityFooterTemplate() => InitializeComponent();
	}
}
