/*
 * A MAUI Grid whose layout is declared in its XAML, which is compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemActivityHeaderGrid : Grid
{
    public BudgetItemActivityHeaderGrid()
    {
        // Builds the children declared in XAML; without this call the grid stays empty.
        InitializeComponent();
    }
}
