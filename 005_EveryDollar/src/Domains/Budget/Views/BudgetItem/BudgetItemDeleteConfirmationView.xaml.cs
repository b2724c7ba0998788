/*
 * Code-behind for a Grid-based XAML view, whose constructor builds the elements declared in its
 * markup through InitializeComponent.
 */
namespace EveryDollar.Domains.Budget.Views.BudgetItem;

public partial class BudgetItemDeleteConfirmationView : Grid
{
    public BudgetItemDeleteConfirmationView()
    {
        InitializeComponent();
    }
}
