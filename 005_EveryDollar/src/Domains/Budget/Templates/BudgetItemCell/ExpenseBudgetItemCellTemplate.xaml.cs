/*
 * Code-behind for a XAML cell template that inherits DroppableBudgetItemCell and only loads its
 * markup when constructed.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.ProgressBar;

public partial class ExpenseBudgetItemCellTemplate : DroppableBudgetItemCell
{
    public ExpenseBudgetItemCellTemplate()
    {
        // Builds the controls declared in the paired XAML file; without this call the cell has no
        // visual content.
        this.InitializeComponent();
    }
}
