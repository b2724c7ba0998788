/*
 * A MAUI view whose layout is defined in compiled XAML.
 */
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AdBudgetItemCellTemplate : ContentView
{
    public AdBudgetItemCellTemplate()
    {
        // Builds the XAML content; omitting it leaves the view empty.
        InitializeComponent();
    }
}
