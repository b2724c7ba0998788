/*
 * Declares a cell template deriving from DroppableBudgetItemCell whose constructor loads its XAML
 * markup.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public partial class IncomeBudgetItemCellTemplate : DroppableBudgetItemCell
{
    public IncomeBudgetItemCellTemplate()
    {
        // Builds the elements declared in the paired XAML so they exist before use.
        InitializeComponent();
    }
}
