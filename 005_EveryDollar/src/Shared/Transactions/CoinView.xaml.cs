/*
 * Forwards drag-start and drop-complete events from its inner controls as its own events, and
 * exposes a command that opens the edit page for the bound transaction unless the shared coin
 * drawer is reordering budget items or dragging a coin.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.Transactions;

public partial class CoinView
{

    private ICoinDrawerViewModel? coinDrawerViewModel;

    public CoinView()
	{
		OpenTransactionCommand = new AsyncRelayCommand(OpenTransaction);
		InitializeComponent();
	}
	
	public event EventHandler DropCompleted;
	public event EventHandler DragStarting;
    private void OnDragStarting(object sender, Controls.DragAndDrop.TransactionDragAndDropEventArgs e)
    {
        DragStarting?.Invoke(this, e);
    }
	
    private void OnDropCompleted(object sender, Controls.DragAndDrop.TransactionDragAndDropEventArgs e)
    {
	    DropCompleted?.Invoke(this, e);
    }

    public IAsyncRelayCommand OpenTransactionCommand { get; }
	
    private async Task OpenTransaction()
    {
	    // Resolved from the app's service provider on first use and cached for later taps.
	    coinDrawerViewModel ??= Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
	    if (BindingContext is not ITransactionCoinViewModel transaction)
		    return;
	    
	    if (coinDrawerViewModel is {IsBudgetItemReorderActive: false, IsCoinDragActive: false})
	    {
		    coinDrawerViewModel.TransactionOpenedFromDrawer();
		    // Notifies the drawer first, then navigates with the transaction Id as the
		    // EditTransactionPage.TransactionId query value, wrapped in the shared error handler.
		    await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() =>Shell.Current.GoToAsync($"EditTransactionPage?{nameof(Domains.Transactions.Pages.EditTransactionPage.TransactionId)}={transaction.Id}"));
	    }
	    
    }
}
