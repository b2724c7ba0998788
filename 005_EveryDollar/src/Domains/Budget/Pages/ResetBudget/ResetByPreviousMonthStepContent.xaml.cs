/*
 * Code-behind for a XAML content view that only loads its markup.
 */
namespace EveryDollar.Domains.Budget.Pages.ResetBudget;

public partial class ResetByPreviousMonthStepContent : ContentView
{
    public ResetByPreviousMonthStepContent()
    {
        InitializeComponent();
    }
}
