/*
 * In the constructor the page resolves its view models and services from Startup.ServiceProvider,
 * subscribes to their change events, builds its UI, and then sets budgetsViewModel as
 * BindingContext. Those subscriptions are removed in OnParentSet once the page loses its parent,
 * not in Dispose. On appearing it sets the status bar colour, lets the coin drawer and undo banner
 * react, and may show the debt-sync popup. Dragging a transaction coin updates both the coin
 * drawer and the suggestion view model.
 */
using System.ComponentModel;
using CommunityToolkit.Maui.Views;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Controls.BudgetListView;
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Domains.SmartMoney.Pages.Enrollment;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Services;
using EveryDollar.Shared.SmartMoney;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Pages;

// The budget tab by default: fields, construction and the IBudgetPageOld members of the page whose
// InitializeComponent (BudgetPageOld.xaml.cs) builds the UI in code; mirrors BudgetPage.
public partial class BudgetPageOld
{
    private readonly BudgetsViewModel budgetsViewModel;
    private readonly IStatusBarService statusBarService;
    private readonly ISmartMoneyEligibilityService smartMoneyEligibilityService;
    /// <summary>
    /// This is resolved in a field initializer, so it is already set when the constructor body
    /// subscribes to it.
    /// </summary>
    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
    /// <summary>
    /// The page keeps the current popup so that, when a new one is shown, it can detach the
    /// previous popup's Closed handler.
    /// </summary>
    private DebtSyncPopupView? debtSyncPopupView;

    /// <summary>
    /// These fields are filled by InitializeComponent. Members that use them, such as
    /// BudgetGroupListView or the UndoBanner calls, assume it has already run.
    /// </summary>
    private BudgetPageOld BudgetPageContext;
    private Grid BudgetContentGrid;
    private Grid BudgetContainer;
    private BudgetItemsRefreshViewOld RefreshView;
    private CoinDrawerCollectionView CoinDrawer;
    private UndoCoin UndoCoin;
    private LorrivikCard DrawerCloseButton;
    private LorrivikCard BlueCoin;
    private LorrivikCard CheckmarkOfAffirmation;
    private Grid BudgetOverlayContainer;
    private BoxView BudgetOverlay;
    private BudgetPickerContentView BudgetPickerContainer;
    private UndoBannerView UndoBanner;
    private SuggestedItemView SuggestedItemDropZone;

    public BudgetPageOld()
    {
        budgetsViewModel = Startup.ServiceProvider.GetRequiredService<BudgetsViewModel>();
        CoinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
        statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
        smartMoneyEligibilityService = Startup.ServiceProvider.GetRequiredService<ISmartMoneyEligibilityService>();
        SuggestionViewModel = Startup.ServiceProvider.GetRequiredService<TransactionSuggestionViewModel>();

        // These four subscriptions are made before the UI exists and are removed together in
        // OnParentSet.
        budgetsViewModel.PropertyChanged += OnBudgetsViewModelPropertyChanged;
        CoinDrawerViewModel.PropertyChanged += ToggleTabBarVisibility;
        appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        smartMoneyEligibilityService.BecameEligibleForSmartMoney += OnBecameEligibleForSmartMoney;
        InitializeComponent();
        // BindingContext is set only after InitializeComponent has built the UI.
        BindingContext = budgetsViewModel;
    }

    public BudgetListViewOld BudgetGroupListView => RefreshView.BudgetListView;

    public BudgetScrollViewOld BudgetScrollView => RefreshView.BudgetScrollView;

    public TransactionSuggestionViewModel SuggestionViewModel { get; }

    /// <summary>
    /// This property is write-only. The setter starts ProcessFavoriteIdsAsync without awaiting it,
    /// so the set returns before the favourites update finishes.
    /// </summary>
    public string SelectedIds
    {
        set { ProcessFavoriteIdsAsync(value); }
    }

    public bool IsUpgradeFlowEnabled => appFeatures.IsUpgradeFlowEnabled;

    public ICoinDrawerViewModel CoinDrawerViewModel { get; }

    /// <summary>
    /// Dispose releases appFeatures, the budgets view model and RefreshView when it exists. It does
    /// not remove the event subscriptions.
    /// </summary>
    public void Dispose()
    {
        appFeatures.Dispose();
        budgetsViewModel.Dispose();
        RefreshView?.Dispose();
        GC.SuppressFinalize(this);
    }

    protected override async void OnAppearing()
    {
        // The status bar colour is set before base.OnAppearing runs.
        statusBarService.SetStatusBarColor(RdsColors.NeutralLight.ToColor());

        base.OnAppearing();
        // The popup check and the undo banner run only after the coin drawer's appearing work has
        // finished.
        await CoinDrawerViewModel.OnAppearingAsync();
        ShowDebtSyncPopup();
        UndoBanner.OnAppearing();
    }

    private async void ShowDebtSyncPopup()
    {
        // This runs both from OnAppearing and whenever the view model raises a change for this
        // flag, so the popup can appear more than once.
        if (budgetsViewModel.ShouldShowDebtSyncMigrationMessage)
        {
            // Detaching the previous popup's handler means that only the newest popup clears the
            // flag when it closes.
            if (debtSyncPopupView != null)
            {
                debtSyncPopupView.Closed -= ClearDebtSyncModal;
            }

            debtSyncPopupView = new DebtSyncPopupView("Budget");
            debtSyncPopupView.Closed += ClearDebtSyncModal;
            await Shell.Current.ShowPopupAsync(debtSyncPopupView);
        }
    }

    private void ClearDebtSyncModal(object? sender, CommunityToolkit.Maui.Core.PopupClosedEventArgs e)
    {
        // Closing the popup clears the debts-migrated state through the view model.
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
        // Other property changes on the budgets view model are ignored here.
        if (e.PropertyName == nameof(BudgetsViewModel.ShouldShowDebtSyncMigrationMessage))
        {
            ShowDebtSyncPopup();
        }
    }

    private void ToggleTabBarVisibility(object? sender, PropertyChangedEventArgs e)
    {
        // The tab bar follows the coin drawer's IsTabBarVisible flag and changes only when that
        // property is raised.
        if (e.PropertyName == nameof(CoinDrawerViewModel.IsTabBarVisible))
        {
            Shell.SetTabBarIsVisible(this, CoinDrawerViewModel.IsTabBarVisible);
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null Parent means the page was removed, so every subscription made in the constructor
        // is detached here.
        if (Parent == null)
        {
            appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;
            CoinDrawerViewModel.PropertyChanged -= ToggleTabBarVisibility;
            budgetsViewModel.PropertyChanged -= OnBudgetsViewModelPropertyChanged;
            smartMoneyEligibilityService.BecameEligibleForSmartMoney -= OnBecameEligibleForSmartMoney;
        }
    }

    private async Task ProcessFavoriteIdsAsync(string value)
    {
        // The update is given CancellationToken.None, so it can't be cancelled from the page.
        await budgetsViewModel.UpdateFavoritesAsync(value, CancellationToken.None);
    }

    private void TransactionCoinDragStart(object? sender, EventArgs e)
    {
        CoinDrawerViewModel.CoinDragStart();

        // The drawer is told about every drag, but only a view whose BindingContext is a coin view
        // model passes that model on for suggestions.
        if (sender is Microsoft.Maui.Controls.View { BindingContext: ITransactionCoinViewModel coinViewModel })
        {
            SuggestionViewModel.ProcessCoinViewModel(coinViewModel);
        }
    }

    private void TransactionCoinDrop(object? sender, EventArgs e)
    {
        // On a drop, the drawer is updated first and then the suggestion view model.
        CoinDrawerViewModel.CoinDrop();
        SuggestionViewModel.TransactionCoinDrop();
    }

    private void OnAppFeaturesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsUpgradeFlowEnabled))
        {
            // The page re-raises the change under the same name so that bindings to its own
            // IsUpgradeFlowEnabled refresh.
            OnPropertyChanged(e.PropertyName);
        }
    }

    private async void OnBecameEligibleForSmartMoney(object? sender, EventArgs e)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // The modal push goes through the page's dispatcher, and the false argument shows the
            // opt-in sheet without animation.
            await Dispatcher.DispatchAsync(async () =>
            {
                await Shell.Current.Navigation.PushModalAsync(new OptInBottomSheet(), false);
            });
        });
    }

    private void StopAutoScrolling(object? sender, EventArgs e)
    {
        // This stops the refresh view's automatic scrolling.
        RefreshView.StopScrolling();
    }
}
