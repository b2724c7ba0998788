/*
 * A Grid subclass whose layout comes from its paired XAML markup.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity;

public partial class BudgetItemAllocationActivityTemplate : Grid
{
    public BudgetItemAllocationActivityTemplate()
    {
        // This builds the children declared in XAML; without it the grid stays empty.
        InitializeComponent();
    }
}
