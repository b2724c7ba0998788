/*
 * Code-behind for a modal whose constructor only loads its XAML-defined layout.
 */
namespace EveryDollar.Domains.Budget.Pages;

public partial class HowFundsWorkModal
{
    public HowFundsWorkModal()
    {
        InitializeComponent();
    }
}
