/*
 * Drives a page that creates, edits or deletes one transaction and its budget allocations. Shell
 * query properties arrive through write-only setters: TransactionId, BudgetItemId and
 * CreateTransaction each build a view model through CreateViewModel, which binds only the first
 * one supplied, while SelectedIds adds allocations to whichever view model is already bound. The
 * four relay commands share CanProcessCommands, and each command's PropertyChanged makes all four
 * recheck it, so no command can start while another is still running. The view model is disposed
 * only once the page has left both the navigation stack and the modal stack.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core.Platform;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Platforms.Android.Helpers;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.KeyboardBar;
using EveryDollar.Shared.Controls.SegmentedControl;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Sms = Microsoft.Maui.ApplicationModel.Communication.Sms;

namespace EveryDollar.Domains.Transactions.Pages;

[QueryProperty("CreateTransaction", "CreateTransaction")]
[QueryProperty("BudgetItemId", "BudgetItemId")]
[QueryProperty("SelectedIds", "SelectedIds")]
[QueryProperty("TransactionId", "TransactionId")]
public partial class EditTransactionPage : ContentPage
{
    /// <summary>
    /// Used as the Screen value on every analytics event this page tracks.
    /// </summary>
    private const string ScreenName = "TransactionDetails";
    private readonly IBudgetsModel budgetsModel;
    
    public EditTransactionPage()
    {
        this.budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();

        // IsRunning changes raise PropertyChanged, and this handler makes all four commands
        // recheck CanProcessCommands, so starting one disables the rest until it finishes.
        this.OpenBudgetItemsCommand.PropertyChanged += this.CommandsIsRunningChanged;
        this.SaveCommand.PropertyChanged += this.CommandsIsRunningChanged;
        this.CancelCommand.PropertyChanged += this.CommandsIsRunningChanged;
        this.DeleteCommand.PropertyChanged += this.CommandsIsRunningChanged;

        this.InitializeComponent();
        // Rows come from a factory method rather than a template declared in markup.
        this.AllocationList.ItemTemplate = new DataTemplate(this.CreateAllocationRow);
    }

    public MerchantSuggestionsViewModel MerchantSuggestionsViewModel { get; private set; }

    public EditTransactionViewModelBase ViewModel { get; private set; }

    /// <summary>
    /// Shell sets this from the query string; a null value is ignored rather than clearing the
    /// page.
    /// </summary>
    public string TransactionId
    {
        set
        {
            if (value is null)
            {
                return;
            }

            this.LoadTransaction(value);
        }
    }

    public string BudgetItemId
    {
        set
        {
            if (value is null)
            {
                return;
            }

            this.CreateBudgetItemTransaction(value);
        }
    }

    /// <summary>
    /// The value is discarded, so this query key produces a fresh create view model whether it is
    /// true or false.
    /// </summary>
    public bool CreateTransaction
    {
        set
        {
            this.CreateNewTransactionViewModel(value);
        }
    }

    /// <summary>
    /// Expects a comma-separated list of budget item ids; null returns here and empty is rejected
    /// in SetBudgetItemIds.
    /// </summary>
    public string SelectedIds
    {
        set
        {
            if (value is null)
            {
                return;
            }

            this.SetBudgetItemIds(value);
        }
    }

    /// <summary>
    /// Index 0 is Expense and index 1 is Income, matching the mapping in OnTypeSelectionChanged; a
    /// new array is built on every read.
    /// </summary>
    public EveryDollarSegmentedControlItem[] SegmentItems =>
    [
        new EveryDollarSegmentedControlItem { Text = "– Expense", SelectedTextColor = (RdsColors.ObsidianDark500).ToColor() },
        new EveryDollarSegmentedControlItem { Text = "+ Income", SelectedTextColor = (RdsColors.EmeraldDark500).ToColor() }
    ];

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Resize mode applies while this page is shown; OnDisappearing switches back to pan.
        AndroidSoftInputHelpers.SetSoftInputResize();
        this.FocusAmountEntry();

        // Loading runs on the thread pool without being awaited, so the page shows at once, and it
        // runs again every time the page reappears.
        Task.Run(async () => { await this.ViewModel.LoadAsync(CancellationToken.None); });
    }

    protected override void OnDisappearing()
    {
        AndroidSoftInputHelpers.SetSoftInputPan();

        base.OnDisappearing();

        // Still being on a stack means another page was pushed over this one, such as the budget
        // item picker, so the view model must stay alive for the return.
        if (Shell.Current.Navigation.NavigationStack.Contains(this) || Shell.Current.Navigation.ModalStack.Contains(this))
        {
            return;
        }

        // Dispose and unsubscribe happen together, so the page stops listening to a view model it
        // has released.
        if (this.ViewModel is not null)
        {
            this.ViewModel.Dispose();
            this.ViewModel.PropertyChanged -= this.OnViewModelPropertyChanged;
        }

        //Allocation
        this.AllocationKeyboardBar.Handler?.DisconnectHandler();

        //Merchant Suggestions
        this.MerchantSuggestionsKeyboardBar.Handler?.DisconnectHandler();
    }

    private void LoadTransaction(string transactionId)
    {
        try
        {
            // A view model created from an earlier query key wins, and this id is then ignored.
            if (this.ViewModel is not null)
            {
                return;
            }

            var appFeatures = Startup.ServiceProvider.GetRequiredService<Common.IAppFeatures>();
            var transactionSuggestionService = Startup.ServiceProvider.GetRequiredService<ITransactionSuggestionService>();
            var transactionsModel = Startup.ServiceProvider.GetRequiredService<ITransactionsModel>();
            var timeProvider = Startup.ServiceProvider.GetRequiredService<TimeProvider>();

            // A transaction already held in memory is edited directly; otherwise the remote view
            // model receives only the id, and it does not receive timeProvider.
            var transactionModel = transactionsModel.Transactions.FirstOrDefault(x => x.Id == transactionId);
            
            if (transactionModel is null)
            {
                this.CreateViewModel(new EditRemoteTransactionViewModel(
                    transactionId,                    
                    transactionsModel,
                    transactionSuggestionService,
                    appFeatures
                ));
            }
            else
            {
                this.CreateViewModel(new EditTransactionViewModel(
                    transactionModel,
                    transactionsModel,
                    transactionSuggestionService,
                    appFeatures,
                    timeProvider
                ));
            }

        }
        catch (Exception ex)
        {
            // A failure here is only written to the console, and ViewModel stays null.
            Console.WriteLine(ex);
        }
    }

    private void CreateNewTransactionViewModel(bool _)
    {
        this.CreateViewModel(
            Startup.ServiceProvider.GetRequiredService<CreateTransactionViewModel>()
        );
    }

    private void CreateBudgetItemTransaction(string budgetItemId)
    {
        if (this.ViewModel is not null)
        {
            return;
        }

        // A selected budget is required; without one this throws before anything is bound.
        ArgumentNullException.ThrowIfNull(this.budgetsModel.SelectedBudget, "budgetsModel.SelectedBudget");

        // First throws when no budget item has this id.
        var budgetItem = this.budgetsModel.SelectedBudget.BudgetItems.OfType<IBudgetItemModel>().First(x => x.Id == budgetItemId);

        var viewModel = Startup.ServiceProvider.GetRequiredService<CreateTransactionViewModel>();

        // Income items start an Income transaction; every other item type starts an Expense.
        viewModel.TransactionType = budgetItem is IncomeBudgetItemModel
            ? TransactionType.Income
            : TransactionType.Expense;

        // One allocation is pre-filled for the chosen item, with false as the second argument;
        // SetBudgetItemIds passes true only when it adds more than one allocation.
        viewModel.AddAllocations([
            new AllocationModel
            {
                BudgetId = this.budgetsModel.SelectedBudget.Id,
                BudgetItemId = budgetItem.Id,
                Label = budgetItem.Label
            }
        ], false);

        this.CreateViewModel(viewModel);
    }

    /// <summary>
    /// Whichever of the three entry paths arrives first binds its view model; later calls return
    /// here without effect.
    /// </summary>
    private void CreateViewModel(EditTransactionViewModelBase viewModel)
    {
        if (this.ViewModel is not null)
        {
            return;
        }

        // BindingContext and ViewModel are assigned together so the markup bindings and the
        // code-behind share one instance.
        BindingContext = this.ViewModel = viewModel;
        this.ViewModel.PropertyChanged += this.OnViewModelPropertyChanged;

        var transactionsModel = Startup.ServiceProvider.GetRequiredService<ITransactionsModel>();

        // The suggestions view model wraps the bound view model; the property setter raises no
        // notification, so the next line raises it by hand.
        this.MerchantSuggestionsViewModel = new MerchantSuggestionsViewModel(this.ViewModel, transactionsModel);
        
        this.OnPropertyChanged(nameof(this.MerchantSuggestionsViewModel));
    }

    private void OnViewModelPropertyChanged(object _, PropertyChangedEventArgs e)
    {
        // Suggestion changes are re-raised on the page together with ShowSuggestion, which is
        // raised here whenever Suggestion changes.
        if (e.PropertyName is nameof(this.ViewModel.Suggestion))
        {
            this.OnPropertyChanged(nameof(this.ViewModel.Suggestion));
            this.OnPropertyChanged(nameof(this.ViewModel.ShowSuggestion));
        }
    }

    private void CommandsIsRunningChanged(object _, PropertyChangedEventArgs __)
    {
        this.OpenBudgetItemsCommand.NotifyCanExecuteChanged();
        this.SaveCommand.NotifyCanExecuteChanged();
        this.CancelCommand.NotifyCanExecuteChanged();
        this.DeleteCommand.NotifyCanExecuteChanged();
    }

    private void OnTypeSelectionChanged(object _, SegmentSelectionChangeEventArgs segmentChangeEvent)
    {
        // Segment 0 maps to Expense and any other id maps to Income; the enum name is the tracked
        // element.
        var transactionType = segmentChangeEvent.SegmentId == 0 ? TransactionType.Expense : TransactionType.Income;
        
        this.ViewModel.TransactionType = transactionType;
        new ElementTapped { Screen = ScreenName, Element = transactionType.ToString() }.Track();
    }

    private void OnAmountFocused(object sender, FocusEventArgs e)
    {
        new EntryFocused { Element = "TransactionAmount", Screen = ScreenName }.Track();
    }

    private void OnAllocationAmountFocused(object sender, FocusEventArgs e)
    {
        new EntryFocused { Element = "AllocationAmountEntry", Screen = ScreenName }.Track();

        // The allocation keyboard bar is shown only while an allocation amount has focus and is
        // hidden again on unfocus.
        if (!this.AllocationKeyboardBar.IsVisible)
        {
            this.AllocationKeyboardBar.IsVisible = true;
        }
    }
    
    private void OnAllocationAmountUnfocused(object sender, FocusEventArgs e)
    {
        this.AllocationKeyboardBar.IsVisible = false;
    }

    [RelayCommand(CanExecute = nameof(CanProcessCommands))]
    private async Task DeleteAsync(CancellationToken cancellationToken)
    {
        // Declining returns before any delete is attempted.
        var confirmed = await Application.Current.MainPage.DisplayAlert("", "Are you sure you want to delete this transaction?", "Delete", "Cancel");

        if (!confirmed)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // ConfigureAwait(true) keeps the continuation on the UI context, which the navigation
            // that follows depends on.
            await this.ViewModel.DeleteAsync(cancellationToken).ConfigureAwait(true);
            await this.GoBackAsync();
        });
    }

    [RelayCommand(CanExecute = nameof(CanProcessCommands))]
    private Task SaveAsync()
    {
        return EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Saving uses CancellationToken.None, so this command has no way to stop a save once
            // it starts.
            await this.ViewModel.SaveAsync(CancellationToken.None).ConfigureAwait(true);
            await this.GoBackAsync();
        });
    }

    [RelayCommand(CanExecute = nameof(CanProcessCommands))]
    private Task CancelAsync()
    {
        return this.GoBackAsync();
    }

    [RelayCommand(CanExecute = nameof(CanProcessCommands))]
    private async Task OnOpenBudgetItemsAsync()
    {
        // An empty selected budget id shows an alert instead of opening the picker.
        if (string.IsNullOrEmpty(Startup.ServiceProvider.GetRequiredService<IBudgetsModel>().SelectedBudget.Id))
        {
            await this.DisplayAlert(AlertMessage.BudgetBeforeTransactions, "OK");
        }
        else
        {
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                // The current allocations are sent to the picker; for items "12" and "34" the
                // route becomes SelectBudgetItemsPage?SelectedIds=12,34.
                var budgetItemIds = string.Join(',', this.ViewModel.AllocationViewModels.Select(a => a.BudgetItemId));

                await Shell.Current.GoToAsync($"{nameof(SelectBudgetItemsPage)}?{nameof(SelectedIds)}={budgetItemIds}");
            });
        }
    }

    [RelayCommand]
    private async void OnSuggestionTapped()
    {
        // The border is shown for 250 ms as tap feedback before the suggested budget item is added
        // as an allocation.
        this.SuggestionBorderRef.IsVisible = true;

        await Task.Delay(250);

        this.SetBudgetItemIds(this.ViewModel.Suggestion.BudgetItemId);

        this.SuggestionBorderRef.IsVisible = false;
    }

    private async Task GoBackAsync()
    {
        // ".." pops this page, and the empty SelectedIds value is dropped by the null and empty
        // guards in this page's handling.
        await Shell.Current.GoToAsync("..?SelectedIds=");
        return;
    }

    private void OnNoteEditorFocused(object sender, FocusEventArgs e)
    {
        // Auto-size is off while typing and goes back to TextChanges on unfocus, when trailing
        // whitespace is also trimmed from the note.
        this.NotesEditor.AutoSize = EditorAutoSizeOption.Disabled;

        new EntryFocused { Element = "TransactionNote", Screen = ScreenName }.Track();
    }

    private void OnNoteEditorUnfocused(object sender, FocusEventArgs e)
    {
        this.ViewModel.Note = this.ViewModel.Note?.TrimEnd();
        
        this.NotesEditor.AutoSize = EditorAutoSizeOption.TextChanges;
    }

    private async void OnShareTransaction(object sender, EventArgs e)
    {
        try
        {
            // The share text comes from the view model; a device without SMS gets an alert and the
            // exception is logged, while any other failure is only logged.
            await Sms.ComposeAsync(
                new SmsMessage
                {
                    Body = this.ViewModel.GetShareTransactionMessage()
                });
        }
        catch (FeatureNotSupportedException featureException)
        {
            await this.DisplayAlert(
                AlertMessage.SmsNotSupported,
                "OK"
            );
            
            featureException.LogException();
        }
        catch (Exception exception)
        {
            exception.LogException();
        }
    }

    private void OnMerchantEntryFocused(object sender, FocusEventArgs e)
    {
        new EntryFocused { Element = "TransactionMerchant", Screen = ScreenName }.Track();

        // The merchant suggestion state follows focus: on while the merchant entry is focused and
        // off again on unfocus.
        this.MerchantSuggestionsViewModel.IsEditingMerchant = true;
    }

    private void OnMerchantEntryUnfocused(object sender, FocusEventArgs e)
    {
        this.MerchantSuggestionsViewModel.IsEditingMerchant = false;
    }

    private void OnTransactionDatePickerFocused(object sender, FocusEventArgs e)
    {
        new EntryFocused { Element = "TransactionDate", Screen = ScreenName }.Track();
    }

    private void OnCheckNumberEntryFocused(object sender, FocusEventArgs e)
    {
        new EntryFocused { Element = "TransactionCheckNumber", Screen = ScreenName }.Track();
    }

    private void SetBudgetItemIds(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return;
        }

        ArgumentNullException.ThrowIfNull(this.budgetsModel.SelectedBudget, "budgetsModel.SelectedBudget");

        var collection = new List<AllocationModel>();

        // ToDictionary throws on duplicate ids; ids missing from the selected budget are skipped
        // in the loop.
        var budgetItemDictionary = this.budgetsModel.SelectedBudget.BudgetItems.OfType<IBudgetItemModel>().ToDictionary(x => x.Id, x => x);
        // For example, "a,x,b" with x not in the budget yields two allocations, so the second
        // AddAllocations argument is true.
        var budgetItemIds = value.Split(',');

        foreach (var selectedId in budgetItemIds)
        {
            if (!budgetItemDictionary.TryGetValue(selectedId, out var budgetItem))
            {
                continue;
            }

            var allocation = new AllocationModel
            {
                BudgetId = budgetsModel.SelectedBudget.Id,
                BudgetItemId = budgetItem.Id,
                Label = budgetItem.Label
            };
            
            collection.Add(allocation);
        }

        // When no ids match, an empty list is still passed, with false as the second argument.
        this.ViewModel.AddAllocations(collection, collection.Count > 1);
    }

    private bool CanProcessCommands()
    {
        // Returns true only while none of the four commands is running.
        return
            !this.CancelCommand.IsRunning &&
            !this.DeleteCommand.IsRunning &&
            !this.OpenBudgetItemsCommand.IsRunning &&
            !this.SaveCommand.IsRunning;
    }

    private void FocusAmountEntry()
    {
        // Only new transactions get automatic focus on the amount; editing an existing one leaves
        // the keyboard closed.
        if (this.ViewModel is not CreateTransactionViewModel)
        {
            return;
        }

        // We can't focus on a control before page is loaded
        
        // Defers keyboard show until the view is loaded and ready
        this.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(150), () => this.TransactionAmountEntry.ShowKeyboardAsync());
    }
}
