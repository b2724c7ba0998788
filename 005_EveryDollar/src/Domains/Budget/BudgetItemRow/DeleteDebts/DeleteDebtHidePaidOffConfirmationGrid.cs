/*
 * Backs a confirmation view whose close command pops one Shell navigation level, passing any
 * failure to the shared error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts;

public partial class DeleteDebtHidePaidOffConfirmationGrid
{
    public DeleteDebtHidePaidOffConfirmationGrid()
    {
        InitializeComponent();
    }

    [RelayCommand]
    protected virtual async Task CloseAsync(CancellationToken cancellationToken)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The relative route ".." navigates back one page.
            await Shell.Current.GoToAsync("..");
        });
    }
}
