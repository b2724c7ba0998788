/*
 * Shows deleted transactions, lets taps toggle their selection while multi-select is on, and
 * restores transactions after the user confirms. The view model comes from the service provider
 * and becomes the binding context. Restoring prompts first, then shows an indicator grid while the
 * view model does the work. When the page loses its parent, the view model is disposed and
 * released.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Transactions.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeletedTransactionsPage : ContentPage
{
   public DeletedTransactionsViewModel ViewModel { get; private set; }
   
   public DeletedTransactionsPage()
   {
      // Both commands are created before InitializeComponent, so they already exist when the XAML
      // loads.
      DeletedTransactionTappedCommand = new RelayCommand<ITransactionCellViewModel>(OnTransactionTapped);
      
      RestoreTransactionsCommand = new AsyncRelayCommand(RestoreTransactions);

      InitializeComponent();
      ViewModel = Startup.ServiceProvider.GetRequiredService<DeletedTransactionsViewModel>();
      this.BindingContext = ViewModel;
   }

   public IRelayCommand<ITransactionCellViewModel> DeletedTransactionTappedCommand { get; }
   public IAsyncRelayCommand RestoreTransactionsCommand { get; }

   async Task<bool> PromptForRestore()
   {
      // Counts every transaction across all groups, not just the selected ones. For example,
      // groups of 2 and 1 give 3, which picks the plural wording.
      var totalTransactions = ViewModel.GroupedDeletedTransactions.SelectMany(g => g).Count();
      string? action = null;
      string actionText;
      if (DeviceInfo.Platform == DevicePlatform.Android)
      {
         var message = totalTransactions > 1
            ? "Would you like to restore these transactions?"
            : "Would you like to restore this transaction?";
         actionText = "Restore";
         action = await DisplayActionSheet(message, "Cancel", actionText,
            FlowDirection.LeftToRight);
      }
      else
      {
         // On other platforms, the action-sheet button carries the whole prompt, so its text
         // varies with the count.
         actionText = totalTransactions > 1 ? "Restore Transactions" : "Restore Transaction";
         action = await DisplayActionSheet(null, "Cancel", null, actionText);
      }

      // Cancel or dismissing the sheet yields a value other than actionText, so the result is
      // false.
      return action == actionText;
   }

   async Task RestoreTransactions()
   {
      // 1. Ask if user wants
      var process = await PromptForRestore();
      if (!process)
      {
         return;
      }
      // 2. Start animation
      // 3. Restore the transactions.
      await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
         {
            // The indicator is shown inside the wrapped action, and the second delegate hides it
            // again.
            RestoreIndicatorGrid.IsVisible = true;
            await ViewModel.RestoreMultipleTransactionsAsync(CancellationToken.None);
         },
         () =>
         {
            RestoreIndicatorGrid.IsVisible = false;
         }
      );
   }
   
   void OnTransactionTapped(ITransactionCellViewModel? transaction)
   {
      // A null command parameter throws here.
      ArgumentNullException.ThrowIfNull(transaction);
      
      // Outside multi-select mode, a tap changes nothing.
      if (ViewModel.IsMultiSelectEnabled)
      {
         transaction.IsSelected = !transaction.IsSelected;
      }
   }

   protected override void OnParentSet()
   {
      base.OnParentSet();
      
      // If we're being removed from the navigation stack
      if (Parent == null)
      {
         // Dispose the ViewModel to clean up subscriptions
         ViewModel.Dispose();
         
         // Clear references to enable garbage collection
         ViewModel = null!;
         BindingContext = null;
      }
   }
}
