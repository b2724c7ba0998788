/*
 * Code-behind for a Grid whose layout comes from its paired XAML.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity;

public partial class DebtItemActivityFooterTemplate : Grid
{
    public DebtItemActivityFooterTemplate()
    {
        // Builds the XAML-declared child elements; the constructor does nothing else.
        InitializeComponent();
    }
}
