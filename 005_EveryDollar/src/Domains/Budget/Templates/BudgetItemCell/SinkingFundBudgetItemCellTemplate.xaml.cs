/*
 * Code-behind for a budget item cell view that subclasses DroppableBudgetItemCell and loads its
 * XAML-compiled layout.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class SinkingFundBudgetItemCellTemplate : DroppableBudgetItemCell
{
    public SinkingFundBudgetItemCellTemplate()
    {
        // Builds the XAML-declared controls, so named elements exist only after this call.
        InitializeComponent();
    }
}
