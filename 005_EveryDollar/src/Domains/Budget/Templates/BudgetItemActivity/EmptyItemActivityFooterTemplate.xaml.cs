/*
 * Code-behind for a MAUI Grid; the constructor's InitializeComponent call loads the layout
 * declared in its paired XAML file.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity
{
	public partial class EmptyItemActivityFooterTemplate : global::Microsoft.Maui.Controls.Grid
	{
		public EmptyItemActivityFooterTemplate() => InitializeComponent();
	}
}
