/*
 * A grid that loads its markup and exposes a close command, which navigates back one Shell level
 * inside the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts;

public partial class DeleteDebtConfirmationPayOffCheckGrid : Grid
{
    public DeleteDebtConfirmationPayOffCheckGrid()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The toolkit generates a CloseCommand property from this method for bindings to invoke.
    /// </summary>
    [RelayCommand]
    protected virtual async Task CloseAsync(CancellationToken cancellationToken)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The ".." route moves back one level in the Shell navigation stack.
            await Shell.Current.GoToAsync("..");
        });
    }
}
