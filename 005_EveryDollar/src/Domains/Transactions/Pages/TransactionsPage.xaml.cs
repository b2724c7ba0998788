/*
 * Code-behind for the transactions screen: it creates the page's commands, resolves its view model
 * and services from Startup.ServiceProvider, and hands the real work to TransactionsViewModel.
 * Single delete, bulk delete and bulk tracking each turn input off and set IsProcessingCommand
 * around the view model call. They restore both flags in finally, so a failure, which is only
 * logged, does not leave the screen locked. Bulk tracking starts by navigating to
 * SelectBudgetItemsPage, and a budget item id that later arrives through the SelectedIds query
 * property starts the tracking call. Each time the page appears it may show a one-time popup whose
 * close event records that it was seen.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Domains.Transactions.Controls.TransactionListView;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.Settings;
using EveryDollar.Shared.Transactions;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using CommunityToolkit.Maui.Core;

namespace EveryDollar.Domains.Transactions.Pages;

[QueryProperty(nameof(SelectedIds), "SelectedIds")]
public partial class TransactionsPage
{
  private const string ScreenName = "Transactions";
  private const string CancelAction = "Cancel";
  private const string DeleteAction = "Delete";

  private readonly IStatusBarService statusBarService;
  private OneTapPopupView oneTapPopupView;

  public TransactionsPage()
  {
    DeleteTransactionCommand = new AsyncRelayCommand<ITransactionCellViewModel>(DeleteTransaction);
    AddTransactionCommand = new AsyncRelayCommand(AddTransactionAsync);
    DeleteMultipleTransactionsCommand = new AsyncRelayCommand(DeleteMultipleTransactionsAsync);
    TrackMultipleTransactionsCommand = new AsyncRelayCommand(TrackMultipleTransactionsAsync);
    ToggleMultiSelectCommand = new RelayCommand(ToggleMultiSelect);
    statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
    // InitializeComponent has to run before the ItemTemplate assignment, because it creates the
    // named VirtualTransactionList element.
    InitializeComponent();
    VirtualTransactionList.ItemTemplate = CreateTransactionItemTemplate();
    BindingContext = ViewModel = Startup.ServiceProvider.GetRequiredService<TransactionsViewModel>();
  }

  public TransactionsViewModel ViewModel { get; }

  public IAsyncRelayCommand<ITransactionCellViewModel> DeleteTransactionCommand { get; }
  public IRelayCommand ToggleMultiSelectCommand { get; }
  public IAsyncRelayCommand AddTransactionCommand { get; }
  public IAsyncRelayCommand DeleteMultipleTransactionsCommand { get; }
  public IAsyncRelayCommand TrackMultipleTransactionsCommand { get; }

  public string SelectedIds
  {
    set
    {
      if (string.IsNullOrEmpty(value))
      {
        return;
      }

      // The task is not awaited because a setter cannot be async. Failures of the view model call
      // are caught and logged inside TrackTransactionsAsync.
      TrackTransactionsAsync(value);
    }
  }

  protected override void OnAppearing()
  {
    // The status bar color is set on every appearance, before the base handler runs.
    statusBarService.SetStatusBarColor(RdsColors.V_White_02.ToColor());
    base.OnAppearing();

    ShowOneTapPopup();
    UndoBanner.OnAppearing();
  }

  protected override void OnDisappearing()
  {
    base.OnDisappearing();
    UndoBanner.OnDisappearing();
  }

  private static async Task AddTransactionAsync()
  {
    try
    {
      // CreateTransaction=true opens the edit page for a new transaction. Any navigation exception
      // is swallowed.
      await Shell.Current.GoToAsync($"{nameof(EditTransactionPage)}?{nameof(EditTransactionPage.CreateTransaction)}=true");
    }
    catch (Exception)
    {
    }
  }

  /// <summary>
  /// The CommunityToolkit.Mvvm generator exposes this method as RefreshTransactionsCommand. The
  /// completion callback runs only after a refresh that did not throw, inside the error handler.
  /// </summary>
  [RelayCommand]
  private async Task RefreshTransactionsAsync(Action completion)
  {
    await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
    {
      await ViewModel.RefreshTransactionsAsync();
      completion?.Invoke();
    });
  }

  private void OnSearchBarFocused(object sender, FocusEventArgs e)
  {
    new EntryFocused
    {
      Element = "TransactionSearch",
      Screen = ScreenName
    }.Track();
  }

  private void OnSearchButtonPressed(object sender, EventArgs e)
  {
    (sender as ButtonSearchBar)?.HideSoftInputAsync(CancellationToken.None);
  }

  private async Task DeleteTransaction(ITransactionCellViewModel transactionViewModel)
  {
    if (transactionViewModel == null)
    {
      return;
    }

    var confirmation = await DisplayActionSheet("Are you sure you want to delete this transaction?",
      CancelAction,
      DeleteAction);

    // DisplayActionSheet returns null when the sheet is dismissed, so both dismissing it and
    // choosing Cancel abort the delete.
    if (confirmation == null || confirmation == CancelAction)
    {
      return;
    }

    try
    {
      ViewModel.IsProcessingCommand = true;
      ViewModel.IsInputEnabled = false;
      await ViewModel.DeleteTransactionAsync(transactionViewModel.Id, CancellationToken.None);
    }
    catch (Exception exception)
    {
      exception.LogException();
    }
    finally
    {
      ViewModel.IsInputEnabled = true;
      ViewModel.IsProcessingCommand = false;
    }
  }

  [RelayCommand]
  private async Task OpenTransactionAsync(ITransactionCellViewModel transaction)
  {
    if (transaction == null)
    {
      return;
    }

    // A tap on a cell whose swipe actions are open does nothing.
    if (transaction.IsSwipeOpen)
    {
      return;
    }

    // In multi-select mode a tap toggles the cell's selection instead of opening the editor.
    if (ViewModel.IsMultiSelectEnabled)
    {
      transaction.IsSelected = !transaction.IsSelected;
      return;
    }

    try
    {
      string id = transaction.Id;
      string route = $"{nameof(EditTransactionPage)}?{nameof(EditTransactionPage.TransactionId)}={id}";
      await Shell.Current.GoToAsync(route);
    }
    catch (Exception)
    {
    }
  }

  private async Task DeleteMultipleTransactionsAsync()
  {
    // The label is pluralized by count: 3 selected gives "Delete Transactions", and 1 gives
    // "Delete Transaction". A count of 0 also yields the singular label.
    var count = ViewModel.Adapter.GetTransactions().Count(i => i.IsSelected);
    var pluralSuffix = count > 1 ? "s" : string.Empty;

    string confirmation;
    // On Android the question is the sheet title and the button reads "Delete". On other platforms
    // there is no title, and the destructive button carries the pluralized label.
    if (DeviceInfo.Platform == DevicePlatform.Android)
    {
      confirmation = await DisplayActionSheet(
        $"Delete Transaction{pluralSuffix}?",
        CancelAction,
        DeleteAction,
        FlowDirection.LeftToRight);
    }
    else
    {
      confirmation = await DisplayActionSheet(null,
        CancelAction,
        $"Delete Transaction{pluralSuffix}");
    }

    // Any result other than null or Cancel proceeds, so the platform-specific button text does not
    // need matching here.
    if (confirmation == null || confirmation == CancelAction)
    {
      return;
    }

    try
    {
      ViewModel.IsProcessingCommand = true;
      ViewModel.IsInputEnabled = false;
      await ViewModel.DeleteMultipleTransactionsAsync(CancellationToken.None);
    }
    catch (Exception exception)
    {
      exception.LogException();
    }
    finally
    {
      ViewModel.IsInputEnabled = true;
      ViewModel.IsProcessingCommand = false;
    }
  }

  private async Task TrackMultipleTransactionsAsync()
  {
    var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
    // Bulk tracking needs a selected budget. Without one the user gets an alert and no navigation
    // happens.
    if (string.IsNullOrEmpty(budgetsModel.SelectedBudget.Id))
    {
      await this.DisplayAlert(AlertMessage.BudgetBeforeTransactions);
      return;
    }

    await Shell.Current.GoToAsync($"{nameof(SelectBudgetItemsPage)}?&{nameof(SelectBudgetItemsPage.MultiSelectEnabled)}=false");
  }

  private void ToggleMultiSelect()
  {
    // The cell loop runs after the toggle so that it reads the new mode. Swipe-to-delete is
    // disabled on every listed cell while multi-select is on and re-enabled when it is off.
    ViewModel.ToggleMultiSelectCommand.Execute(null);
    foreach (ITransactionCellViewModel transactionCell in ViewModel.Adapter.GetTransactions())
    {
      transactionCell.IsSwipeToDeleteEnabled = !ViewModel.IsMultiSelectEnabled;
    }
  }

  /// <summary>
  /// budgetItemId is the raw SelectedIds query value. With no selected budget this returns
  /// silently, unlike the alert shown by TrackMultipleTransactionsAsync.
  /// </summary>
  private async Task TrackTransactionsAsync(string budgetItemId)
  {
    var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
    var budgetId = budgetsModel.SelectedBudget.Id;
    if (string.IsNullOrEmpty(budgetId))
    {
      return;
    }

    try
    {
      ViewModel.IsInputEnabled = false;
      ViewModel.IsProcessingCommand = true;
      await ViewModel.TrackMultipleTransactionsAsync(budgetId, budgetItemId, CancellationToken.None);
    }
    catch (Exception exception)
    {
      exception.LogException();
    }
    finally
    {
      ViewModel.IsInputEnabled = true;
      ViewModel.IsProcessingCommand = false;
    }
  }

  private async void ShowOneTapPopup()
  {
    var appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
    // The popup is shown only when transaction suggestions are enabled and HasSeenOneTapModal is
    // still false.
    if (appFeatures is { AreTransactionSuggestionsEnabled: true, HasSeenOneTapModal: false })
    {
      // The handler is detached from the previous popup instance before it is replaced, so only
      // the newest popup keeps a reference to this page.
      if (oneTapPopupView is not null)
      {
        oneTapPopupView.Closed -= SetOneTapPopupSeen;
      }
      
      oneTapPopupView = new OneTapPopupView(ScreenName);
      oneTapPopupView.Closed += SetOneTapPopupSeen;
      await Shell.Current.ShowPopupAsync(oneTapPopupView);
    }
  }

  /// <summary>
  /// HasSeenOneTapModal is stored as true on every close, whatever the close result was.
  /// </summary>
  private async void SetOneTapPopupSeen(object sender, PopupClosedEventArgs e)
  {
    var settings = Startup.ServiceProvider.GetRequiredService<ISettingsRepository>();
    await settings.SetHasSeenOneTapModal(true);
  }
}
