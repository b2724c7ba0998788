using System.ComponentModel;
using CommunityToolkit.Maui.Views;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.SmartMoney;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Domains.SmartMoney.Pages.Enrollment;
using EveryDollar.Shared.Navigation;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
[QueryProperty(nameof(SelectedIds), nameof(SelectedIds))]
public partial class BudgetPage : ContentPage
{
    private readonly BudgetsViewModel budgetsViewModel;
    private readonly IStatusBarService statusBarService;
    private readonly ISmartMoneyEligibilityService smartMoneyEligibilityService;
    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
    private DebtSyncPopupView? debtSyncPopupView;

    public BudgetScrollView BudgetScrollView => RefreshView;

    partial void PlatformOnAppearing();

    public BudgetPage()
    {
        budgetsViewModel = Startup.ServiceProvider.GetRequiredService<BudgetsViewModel>();
        CoinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
        statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
        smartMoneyEligibilityService = Startup.ServiceProvider.GetRequiredService<ISmartMoneyEligibilityService>();
        SuggestionViewModel = Startup.ServiceProvider.GetRequiredService<TransactionSuggestionViewModel>();

        // Subscriptions are made before InitializeComponent and the binding context are set, so
        // changes raised during setup are not missed.
        budgetsViewModel.PropertyChanged += OnBudgetsViewModelPropertyChanged;
        CoinDrawerViewModel.PropertyChanged += ToggleTabBarVisibility;
        appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        smartMoneyEligibilityService.BecameEligibleForSmartMoney += OnBecameEligibleForSmartMoney;
        InitializeComponent();
        BindingContext = budgetsViewModel;
    }

    public TransactionSuggestionViewModel SuggestionViewModel { get; }

    public string SelectedIds
    {
        // Setting the query property starts the favorites update without awaiting it, so it can
        // still be running after navigation finishes.
        set { ProcessFavoriteIdsAsync(value); }
    }

    public bool IsUpgradeFlowEnabled => appFeatures.IsUpgradeFlowEnabled;
    public ICoinDrawerViewModel CoinDrawerViewModel { get; }

    public void Dispose()
    {
        appFeatures.Dispose();
        budgetsViewModel.Dispose();
        RefreshView?.Dispose();
        GC.SuppressFinalize(this);
    }

    protected override async void OnAppearing()
    {
        statusBarService.SetStatusBarColor(RdsColors.NeutralLight.ToColor());
        
        base.OnAppearing();
        PlatformOnAppearing();
        // The drawer finishes its appearing work before the debt notice and undo banner are
        // handled.
        await CoinDrawerViewModel.OnAppearingAsync();

        // This runs on every appearance and whenever the view model raises
        // ShouldShowDebtSyncMigrationMessage, so the flag alone decides whether the notice is
        // shown.
        ShowDebtSyncPopup();
        UndoBanner.OnAppearing();
    }

    private async void ShowDebtSyncPopup()
    {
        if (budgetsViewModel.ShouldShowDebtSyncMigrationMessage)
        {
            if (debtSyncPopupView != null)
            {
                debtSyncPopupView.Closed -= ClearDebtSyncModal;
            }
 
             // Any earlier popup's Closed handler is detached before it is replaced, so
             // ClearDebtSyncModal fires only once, for the popup that is shown now.
             debtSyncPopupView = new DebtSyncPopupView("Budget");
             debtSyncPopupView.Closed += ClearDebtSyncModal;
             await Shell.Current.ShowPopupAsync(debtSyncPopupView);
         }
     }

    private void ClearDebtSyncModal(object? sender, CommunityToolkit.Maui.Core.PopupClosedEventArgs e) 
    {
        // The flag is cleared only when the popup closes, so until then the notice comes back each
        // time the page appears.
        budgetsViewModel.ClearAreDebtsMigrated(); 
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        CoinDrawerViewModel.OnDisappearing();
        UndoBanner.OnDisappearing();
    }

    private void OnBudgetsViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(BudgetsViewModel.ShouldShowDebtSyncMigrationMessage))
        {
            ShowDebtSyncPopup();
        }
    }

    private void ToggleTabBarVisibility(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(CoinDrawerViewModel.IsTabBarVisible))
        {
            Shell.SetTabBarIsVisible(this, CoinDrawerViewModel.IsTabBarVisible);
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null Parent means the page has been removed from the tree, so handlers are detached
        // here to keep these objects from holding the page alive.
        if (Parent == null)
        {
            // page unloaded
            appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;
            CoinDrawerViewModel.PropertyChanged -= ToggleTabBarVisibility;
            budgetsViewModel.PropertyChanged -= OnBudgetsViewModelPropertyChanged;
            smartMoneyEligibilityService.BecameEligibleForSmartMoney -= OnBecameEligibleForSmartMoney;
        }
    }

    private async Task ProcessFavoriteIdsAsync(string value)
    {
        await budgetsViewModel.UpdateFavoritesAsync(value, CancellationToken.None);
    }

    /// <summary>
    /// Drag start notifies the drawer first, then hands the dragged coin's view model to
    /// suggestions only when the sender is bound to one.
    /// </summary>
    private void TransactionCoinDragStart(object? sender, EventArgs e)
    {
        CoinDrawerViewModel.CoinDragStart();

        if (sender is View { BindingContext: ITransactionCoinViewModel coinViewModel })
        {
            SuggestionViewModel.ProcessCoinViewModel(coinViewModel);
        }
    }

    private void TransactionCoinDrop(object? sender, EventArgs e)
    {
        CoinDrawerViewModel.CoinDrop();
        SuggestionViewModel.TransactionCoinDrop();
    }

    private void OnAppFeaturesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsUpgradeFlowEnabled))
        {
            // The page re-raises only IsUpgradeFlowEnabled, the one feature flag it exposes for
            // binding.
            OnPropertyChanged(e.PropertyName);
        }
    }

    private async void OnBecameEligibleForSmartMoney(object? sender, EventArgs e)
    {
        // This is an async void event handler, so the error handler wrapper is what keeps a failed
        // navigation from becoming an unobserved exception.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The eligibility event may be raised off the UI thread, so the modal push is
            // marshalled through the page's dispatcher.
            await Dispatcher.DispatchAsync(async () =>
            {
                await Shell.Current.Navigation.PushModalAsync(new OptInBottomSheet(), false);
            });
        });
    }

    private void StopAutoScrolling(object? sender, EventArgs e)
    {
#if __ANDROID__
        ((BudgetScrollViewHandler)RefreshView?.Handler!).StopScrolling();
#endif
    }
}
