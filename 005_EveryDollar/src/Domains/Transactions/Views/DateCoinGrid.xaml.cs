/*
 * A Grid whose layout is declared in XAML and compiled at build time.
 */
using System.CodeDom.Compiler;

namespace EveryDollar.Domains.Transactions.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DateCoinGrid: Grid
{
    public DateCoinGrid()
    {
        // Creates the child elements declared in the XAML markup.
        InitializeComponent();
    }
}
