/*
 * Code-behind Grid whose constructor only loads its XAML-defined content.
 */
namespace EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts;

public partial class DeleteDebtConfirmationGrid : Grid
{
    /// <summary>
    /// Without this call, the XAML-declared children are never created.
    /// </summary>
    public DeleteDebtConfirmationGrid() => InitializeComponent();
}
