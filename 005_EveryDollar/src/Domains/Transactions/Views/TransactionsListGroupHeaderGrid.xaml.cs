/*
 * A Grid subclass whose layout is declared in XAML that is compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Transactions.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TransactionsListGroupHeaderGrid : Grid
{
    public TransactionsListGroupHeaderGrid()
    {
        // Builds the XAML-declared children; without this call the grid would stay empty.
        InitializeComponent();
    }
}
