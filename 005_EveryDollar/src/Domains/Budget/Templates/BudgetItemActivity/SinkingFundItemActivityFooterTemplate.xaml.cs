/*
 * Code-behind for a XAML footer template whose constructor just loads its markup.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity;

public partial class SinkingFundItemActivityFooterTemplate
{
    public SinkingFundItemActivityFooterTemplate()
    {
        InitializeComponent();
    }
}
