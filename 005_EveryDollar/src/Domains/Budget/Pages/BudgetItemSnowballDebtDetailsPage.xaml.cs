/*
 * Hosts a MAUI Shell page for editing an existing snowball debt budget item or creating a new one,
 * configured through Shell query parameters. Shell sets either BudgetItemId, for edit mode, or
 * CreateSnowballDebt, for create mode, and each builds a view model that SetBindingContext binds
 * once. DebtType is applied to that bound view model, so it must arrive after one of the other
 * two. Saving is enabled only while the view model reports no errors and is re-checked on
 * ErrorsChanged. A successful save navigates back, and a name conflict shows a bottom sheet
 * instead.
 */
using System.Reactive.Linq;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Budget;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using ComponentModel = System.ComponentModel;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
[QueryProperty(nameof(CreateSnowballDebt), nameof(CreateSnowballDebt))]
[QueryProperty(nameof(DebtType), nameof(DebtType))]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemSnowballDebtDetailsPage
{
    /// <summary>
    /// Stays null until a query property binds a view model; after that it is never replaced.
    /// </summary>
    private IBudgetItemSnowballDebtViewModel? viewModel;
    /// <summary>
    /// Kept only so the missing-view-model log entry can report which item was requested.
    /// </summary>
    private string? budgetItemId;
    /// <summary>
    /// Set in create mode and used for the same log entry.
    /// </summary>
    private bool isCreatingDebt = false;
    private readonly INavigationService navigationService = Startup.ServiceProvider.GetRequiredService<INavigationService>();
    /// <summary>
    /// Cleared once the debt type picker is opened, so returning from it doesn't refocus the label
    /// entry.
    /// </summary>
    private bool isFirstLoaded = true;

    public BudgetItemSnowballDebtDetailsPage()
    {
        // While viewModel is null, `null?.HasErrors == false` is false, so the command stays
        // disabled until a view model is bound and error-free.
        SaveSnowballDebtCommand = new AsyncRelayCommand(CreateSnowballDebtAsync, () => viewModel?.HasErrors == false);
        InitializeComponent();
    }

    public IAsyncRelayCommand SaveSnowballDebtCommand { get; }

    public string BudgetItemId
    {
        set
        {
            // An empty id is ignored, which leaves the page unbound unless another query property
            // binds it.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            this.budgetItemId = value;
            // First throws if no snowball debt item in the selected budget has this id.
            var snowballDebt = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>().SelectedBudget.BudgetItems
                .OfType<ISnowballDebtBudgetItemModel>()
                .First(bi => bi.Id == value);
            SetBindingContext(new EditBudgetItemSnowballDebtViewModel(snowballDebt));
        }
    }

    public int DebtType
    {
        // The incoming int is cast to the DebtType enum and written to the already-bound view
        // model, so a view model must be bound first.
        set => this.viewModel!.DebtType = (EveryDollar.Domains.Budget.Models.DebtType)value;
    }

    public bool CreateSnowballDebt
    {
        set
        {
            // Once a view model is bound, this returns early, so the modal setup below runs at
            // most once.
            if (this.viewModel is not null)
            {
                return;
            }

            isCreatingDebt = true;
            var budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();
            // Create mode swaps the shell bar for the modal bar and presents the page as a
            // non-animated modal, using a form sheet on iOS.
            ShellNavigationBar.IsVisible = false;
            ModalNavigation.IsVisible = true;
            Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetModalPresentationStyle(On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>(), Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.UIModalPresentationStyle.FormSheet);
            Shell.SetPresentationMode(this, PresentationMode.ModalNotAnimated);
            SetBindingContext(new CreateBudgetItemSnowballDebtViewModel(budgetsModel.SelectedBudget));
        }
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // Because this is async void, TryFocusLabelEntry handles its own failures.
        await TryFocusLabelEntry();
    }

    private async Task TryFocusLabelEntry()
    {
        try
        {
            LogIfViewModelIsNull();
            await FocusLabelEntry();
        }
        catch (Exception)
        {
            // A failure such as a null viewModel in FocusLabelEntry shows an alert; after it is
            // dismissed, the page waits 50 ms and then pops back.
            await ErrorHandler.DisplayAlertWithOnDismissActionAsync(AlertMessage.RomanticDebtDetailsLoadingError, async () =>
            {
                await Task.Delay(50);
                await Shell.Current.GoToAsync("..");
            });
        }
    }

    private async Task FocusLabelEntry()
    {
        // Only the first appearance of the create flow focuses the label.
        if (viewModel!.IsCreatingDebt && isFirstLoaded)
        {
            // Without a delay of ~50ms the Entry.Focus doesn't work
            await Task.Delay(50);
            LabelEntry.Focus();
        }
    }

    private void LogIfViewModelIsNull()
    {
        if (viewModel is null)
        {
            new SnowballDebtViewModelNull
            {
                IsCreatingDebt = isCreatingDebt,
                BudgetItemId = budgetItemId,
                Route = Shell.Current.CurrentState.Location.ToString()
            }.LogError();
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // A null Parent means the page was removed, so the event is unhooked and the owned view
        // model is disposed.
        if (this.Parent is null && viewModel is not null)
        {
            viewModel.ErrorsChanged -= ViewModelOnErrorsChanged;
            viewModel.Dispose();
        }
    }

    private void SetBindingContext(IBudgetItemSnowballDebtViewModel newViewModel)
    {
        // The first view model bound wins, and any later one is disposed because the page owns
        // only the bound instance.
        if (this.viewModel is null)
        {
            BindingContext = this.viewModel = newViewModel;
            // Re-evaluates CanExecute now that viewModel is no longer null.
            this.SaveSnowballDebtCommand.NotifyCanExecuteChanged();
            this.viewModel.ErrorsChanged += ViewModelOnErrorsChanged;
            Microsoft.Maui.Controls.Shell.SetTabBarIsVisible(this, false);
        }
        else
        {
            newViewModel.Dispose();
        }
    }

    private void ViewModelOnErrorsChanged(object? sender, ComponentModel.DataErrorsChangedEventArgs e)
    {
        this.SaveSnowballDebtCommand.NotifyCanExecuteChanged();
    }

    private async Task CreateSnowballDebtAsync(CancellationToken cancellationToken)
    {
        if (viewModel!.HasErrors)
        {
            return;
        }

        // Executing the call with the error handler so that native error dialog will be shown
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() => SaveSnowballDebtAsync(cancellationToken));
    }

    private async Task SaveSnowballDebtAsync(CancellationToken cancellationToken)
    {
        try
        {
            await viewModel!.SaveSnowballDebtAsync(cancellationToken);
            await Shell.Current.GoToAsync("..");
        }
        catch (SnowballDebtCreateException exception)
        {
            // Only the two label-conflict codes produce a header; any other code gives an empty
            // header.
            var headerText = exception.ErrorCode switch
            {
                BudgetItemErrorCode.ItemLabelConflictTargetMonth => "Sorry! This budget item name is already being used in your selected budget.",
                BudgetItemErrorCode.ItemLabelConflictOtherMonth => "Sorry! This debt name is already being used in a previous or future budget.",
                _ => string.Empty
            };
            await navigationService.ShowBottomSheetModalAsync(options => options
                .WithSecondIcon("warning")
                .WithHeader(headerText)
                .WithSubHeader("Try a different name, then you'll be all set.")
                .WithActionText("Got It"));
        }
        catch (Exception exception)
        {
            exception.LogException();
            // Any other failure is logged and rethrown with code 500 so the outer error handler
            // shows its dialog.
            throw new SnowballDebtCreateException(500, exception.Message);
        }
    }

    private void OnDebtTypeTapped(object sender, EventArgs e)
    {
        this.isFirstLoaded = false;

        if (viewModel!.IsCreatingDebt)
        {
            // In create mode the picker is also modal, so for a DebtType of 2 this navigates to
            // "./SelectDebtTypePage?DebtType=2&IsModal=true".
            Shell.Current.GoToAsync($"./{nameof(SelectDebtTypePage)}?{nameof(SelectDebtTypePage.DebtType)}={(int)viewModel!.DebtType}&{nameof(SelectDebtTypePage.IsModal)}=true");
        }
        else
        {
            Shell.Current.GoToAsync($"./{nameof(SelectDebtTypePage)}?{nameof(SelectDebtTypePage.DebtType)}={(int)viewModel!.DebtType}");
        }
    }

    /// <summary>
    /// Tapping a row focuses the entry that belongs to it.
    /// </summary>
    private void OnOriginalBalanceTapped(object sender, EventArgs e) => this.OriginalBalanceEntry.Focus();
    private void OnMinimumPaymentTapped(object sender, EventArgs e) => this.MinimumPaymentEntry.Focus();
    private void OnCurrentBalanceTapped(object sender, EventArgs e) => this.CurrentBalanceEntry.Focus();
    private void OnInterestRateTapped(object sender, EventArgs e) => this.InterestRateEntry.Focus();
    private void OnLabelTapped(object sender, EventArgs e) => this.LabelEntry.Focus();
}
