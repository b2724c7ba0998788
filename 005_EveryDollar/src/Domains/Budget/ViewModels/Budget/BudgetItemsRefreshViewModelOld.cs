/*
 * Keeps an observable, flat list of budget item cell view models in step with the selected month's
 * budget. The constructor subscribes to the budgets model, app features and content cards. A month
 * change unhooks the old budget's events, hooks the new one and rebuilds the whole list, while
 * collection change events on the budget items add or remove cells one batch at a time. Each item
 * model that raises PropertyChanged is subscribed and cached, so favorite and active-debt changes
 * can add or remove cells through a table keyed by property name. Ad, guidance and
 * favorites-footer cells sit beside the item cells, and deletes pass through bottom sheet
 * confirmations before reaching the budget model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using EveryDollar.Common;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Common.Extensions;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.Budget.ViewModels.Factories;
using EveryDollar.Domains.Budget.Views.BudgetItem;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Navigation;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public sealed class BudgetItemsRefreshViewModelOld : ObservableObject, IBudgetItemsRefreshViewModel
{
    /// <summary>
    /// Local storage key for the "Don't remind me again" choice. Only a stored false skips the
    /// delete confirmation sheet; a missing key still shows it.
    /// </summary>
    private const string ShowReminderOptionKey = "DeleteBudgetItemShowReminder";

    private readonly IBudgetItemCellViewModelFactory viewModelCellFactory;
    private readonly IAppFeatures appFeatures;
    private readonly IBudgetsModel budgetsModel;
    private IBudgetModel budgetModel;
    private bool isRefreshing;
    /// <summary>
    /// Tracks whether a favorites footer cell is in the list, so at most one is added. It is reset
    /// on rebuild and cleared when the last favorite cell is removed.
    /// </summary>
    private bool favoritesFooterAdded;
    private bool showInactiveSnowballDebts;
    private bool hasInactiveSnowballDebts;
    /// <summary>
    /// Cache behind InactiveSnowballDebtCount; null means the next read recounts from the budget.
    /// </summary>
    private int? inactiveSnowballDebtCount;
    /// <summary>
    /// Stops a second guidance cell from being added while one is already listed.
    /// </summary>
    private bool isGuidancePresent;
    private bool isDeletingBudgetItem;
    /// <summary>
    /// Replaced on every refresh, so the token of the previous refresh can be cancelled.
    /// </summary>
    private CancellationTokenSource cts = new();
    /// <summary>
    /// Maps the name of a changed item property to its handler. It is built first in the
    /// constructor, before any item model is subscribed.
    /// </summary>
    private readonly Dictionary<string, Action<IBudgetGroupItemModel>> budgetItemChangeActions;
    private readonly IContentCardsModel contentCardsModel;
    private readonly INavigationService navigationService;
    private readonly ILocalDataService localDataService;
    /// <summary>
    /// Created the first time a reminder sheet is shown and then reused, so its checked state
    /// carries over to later sheets and later deletes.
    /// </summary>
    private global::EveryDollar.Shared.Controls.CheckBox.LabeledCheckBox reminderCheckBox = null!;
    /// <summary>
    /// Backing list exposed as BudgetItemViewModels; Reset swaps its entire contents in one step
    /// during rebuilds.
    /// </summary>
    private readonly BatchObservableCollection<IBudgetItemCellViewModel> budgetItemViewModels = new();
    /// <summary>
    /// Item models this instance subscribed to, kept so their handlers can be detached on rebuild
    /// or dispose.
    /// </summary>
    private readonly List<INotifyPropertyChanged> cachedBudgetItems = new();

    public BudgetItemsRefreshViewModelOld(IBudgetsModel budgetsModel, IBudgetItemCellViewModelFactory viewModelCellFactory, IAppFeatures appFeatures, IContentCardsModel contentCardsModel, INavigationService navigationService, ILocalDataService localDataService)
    {
        // The change-action table must exist before OnBudgetMonthChanged subscribes item models.
        // The factory gets its back reference before any cell is created.
        this.budgetItemChangeActions = BuildBudgetItemChangeActions();
        this.budgetsModel = budgetsModel;
        this.viewModelCellFactory = viewModelCellFactory;
        this.viewModelCellFactory.SetBudgetItemsRefreshViewModel(this);
        this.appFeatures = appFeatures;
        this.appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        this.budgetModel = this.budgetsModel.SelectedBudget;
        this.budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += OnContentCardsChanged;
        // Runs before navigationService and localDataService are assigned; the initial build path
        // uses neither.
        OnBudgetMonthChanged();
        this.navigationService = navigationService;
        this.localDataService = localDataService;
    }

    /// <summary>
    /// True only while DeleteBudgetItemByIdAsync is running, including when the delete fails.
    /// </summary>
    public bool IsDeletingBudgetItem { get => this.isDeletingBudgetItem; private set => this.SetProperty(ref this.isDeletingBudgetItem, value); }

    public ObservableCollection<IBudgetItemCellViewModel> BudgetItemViewModels => this.budgetItemViewModels;
    /// <summary>
    /// Forwards to the current budget; change notices are raised on a month switch and when the
    /// budget reports IsLoaded.
    /// </summary>
    public bool IsLoaded => this.budgetModel.IsLoaded;

    // Indicates that the pull to refresh is in progress
    public bool IsRefreshing
    {
        get => isRefreshing;
        set => SetProperty(ref isRefreshing, value);
    }

    // The budget we're actively displaying expenses for; equals the selected month's Budget
    private IBudgetModel Budget
    {
        get => budgetModel;
        set => SetProperty(ref budgetModel, value);
    }

    public bool HasInactiveSnowballDebts
    {
        get => this.hasInactiveSnowballDebts;
        private set => this.SetProperty(ref this.hasInactiveSnowballDebts, value);
    }

    /// <summary>
    /// Counted from the budget's own items rather than the visible cells, and cached until
    /// InvalidateInactiveCount clears it.
    /// </summary>
    public int InactiveSnowballDebtCount => this.inactiveSnowballDebtCount ??= this.budgetModel.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Count(d => !d.IsActive);

    public bool ShowInactiveSnowballDebts
    {
        get => this.showInactiveSnowballDebts;
        set
        {
            // Visibility is toggled only when the value really changes, so setting the same value
            // twice does not add inactive debt cells twice.
            if (this.SetProperty(ref this.showInactiveSnowballDebts, value)) { this.ToggleInactiveDebtVisibility(); }
        }
    }

    public void Dispose()
    {
        this.appFeatures.PropertyChanged -= this.OnAppFeaturesPropertyChanged;
        this.budgetsModel.PropertyChanged -= this.OnBudgetsModelPropertyChanged;
        this.contentCardsModel.PropertyChanged -= this.OnContentCardsChanged;
        // Only the current Budget still holds handlers; earlier budgets were unhooked when the
        // month changed.
        this.Budget.BudgetItems.CollectionChanged -= this.OnBudgetItemCollectionChanged;
        this.Budget.PropertyChanged -= this.OnBudgetModelPropertyChanged;

        this.DisposeAllBudgetItemsViewModels();
        this.cts.Dispose();
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// For migrated budgets, debts get a pay-off or hide prompt first and other items get the
    /// reminder sheet. Unmigrated budgets delete at once with no sheet.
    /// </summary>
    public async Task DeleteAsync(IEditableBudgetItemViewModel budgetItemViewModel, CancellationToken cancellationToken)
    {
        if (this.budgetsModel.IsBudgetMigrated)
        {
            if (budgetItemViewModel is ISnowballDebtBudgetItemCellViewModel snowballDebt)
            {
                await DeleteDebtAsync(snowballDebt, cancellationToken);
                return;
            }

            var deleteGrid = new BudgetItemDeleteConfirmationView();
            await this.DeleteBudgetItemWithReminderOptionAsync(deleteGrid, "Got it! Here’s what will happen if you delete this item:", "Delete Item", budgetItemViewModel.Id, cancellationToken);
            return;
        }

        await this.DeleteBudgetItemByIdAsync(budgetItemViewModel.Id, cancellationToken);
    }
    
    private async Task DeleteDebtAsync(ISnowballDebtBudgetItemCellViewModel snowballDebt, CancellationToken cancellationToken)
    {
        // A paid-off debt is offered hiding instead, and an unpaid one is asked whether it was
        // paid off. Either way, the action leads on to the reminder sheet, or to a direct delete
        // if reminders are turned off.
        string secondIcon = snowballDebt.IsPaidOff ? "hide" : "fun_money";
        string header = snowballDebt.IsPaidOff ? "You can hide this paid-off debt instead!" : "Did you pay off this debt?";

        Microsoft.Maui.Controls.Grid content = !snowballDebt.IsPaidOff
            ? new EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts.DeleteDebtConfirmationPayOffCheckGrid()
            : new EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts.DeleteDebtHidePaidOffConfirmationGrid();

        await this.navigationService.ShowBottomSheetModalAsync(builder => builder
            .WithSecondIcon(secondIcon)
            .WithHeader(header)
            .WithActionText("I Still Want to Delete")
            .WithActionAppearance(RdsButtonAppearance.DestructiveSecondary)
            .WithBody(new ContentView { Content = content })
            .WithOnExecute(async close =>
            {
                // This sheet is closed before the reminder flow starts, so the next sheet or
                // delete runs only after it is gone.
                await close();
                await this.DeleteBudgetItemWithReminderOptionAsync(new EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts.DeleteDebtConfirmationGrid(), "Got it! Here’s what will happen if you delete this debt:", "Delete Debt", snowballDebt.Id, cancellationToken);
            }));
    }

    /// <summary>
    /// Swaps in a new token source and cancels the old one, which stops an earlier refresh still in
    /// flight. Cancellation and load failures are swallowed, and IsRefreshing always ends false so
    /// the pull indicator stops.
    /// </summary>
    public async Task RefreshAsync()
    {
        try
        {
            // Interlocked.Exchange hands back the previous source atomically while installing the
            // new one.
            CancellationTokenSource token = Interlocked.Exchange(ref this.cts, new());
            token.Cancel();
            await this.Budget.RefreshAsync(this.cts.Token);
        }
        catch (OperationCanceledException) {}
        catch (BudgetLoadException) {}
        finally { this.IsRefreshing = false; }
    }

    /// <summary>
    /// Delegates by cell Id to the budget model; this method does not touch the cell list.
    /// </summary>
    public Task ReorderBudgetItemAsync(IBudgetItemCellViewModel cell, int sortIndexDelta, CancellationToken cancellationToken) =>
        this.Budget.ReorderBudgetItemAsync(cell.Id, sortIndexDelta, cancellationToken);

    /// <summary>
    /// Skips the sheet only when a saved value exists and is false.
    /// </summary>
    private async Task DeleteBudgetItemWithReminderOptionAsync(Microsoft.Maui.Controls.Grid confirmationGrid, string header, string actionText, string id, CancellationToken cancellationToken)
    {
        if (this.localDataService.TryLoad(ShowReminderOptionKey, out bool showReminder) && !showReminder)
        {
            await this.DeleteBudgetItemByIdAsync(id, cancellationToken);
            return;
        }

        reminderCheckBox ??= new global::EveryDollar.Shared.Controls.CheckBox.LabeledCheckBox
        {
            Label = "Don't remind me again"
        };

        // Places the caller's confirmation grid above the shared reminder checkbox.
        var content = new Microsoft.Maui.Controls.VerticalStackLayout
        {
            Spacing = 24,
            Children = { confirmationGrid, reminderCheckBox }
        };

        await this.navigationService.ShowBottomSheetModalAsync(builder => builder
            .WithSecondIcon("trash")
            .WithHeader(header)
            .WithActionText(actionText)
            .WithActionAppearance(RdsButtonAppearance.Destructive)
            .WithBody(new ContentView { Content = content })
            .WithOnExecute(async close =>
            {
                // The delete runs before close, so the sheet stays open while the delete is in
                // progress. If the delete throws, close is not reached.
                await this.DeleteBudgetItemByIdAsync(id, cancellationToken);
                await close();
            }));
    }

    internal async Task DeleteBudgetItemByIdAsync(string id, CancellationToken cancellationToken)
    {
        IsDeletingBudgetItem = true;
        // Returns control to the caller after the flag is raised, and the rest of the method runs
        // as a continuation.
        await Task.Yield();
        try
        {
            // The checkbox exists only after a reminder sheet was shown. Once checked, it stays
            // checked, so later deletes save false again.
            if (this.reminderCheckBox?.IsChecked == true)
            {
                await this.localDataService.SaveAsync(ShowReminderOptionKey, false);
            }
            // budgetModel is the same reference as Budget.
            await this.budgetModel.DeleteBudgetItemByIdAsync(id, cancellationToken);
        }
        finally
        {
            IsDeletingBudgetItem = false;
        }
    }

    internal void OnBudgetsModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only a month change triggers a rebuild; other budgets-model properties are ignored.
        if (e.PropertyName == nameof(IBudgetsModel.SelectedBudgetMonth))
            OnBudgetMonthChanged();
    }

    internal void OnAppFeaturesPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Turning ads off removes any ad cell. Turning them on adds none here; a later rebuild or
        // ad card change adds it.
        if (e.PropertyName == nameof(IAppFeatures.IsAdsEnabled) && !this.appFeatures.IsAdsEnabled)
        {
            BudgetItemViewModels.RemoveAll(i => i is AdBudgetItemCellViewModel);
        }
    }

    internal void OnContentCardsChanged(object sender, PropertyChangedEventArgs e)
    {
        // The ad slot follows the ad card when it loads or goes after the list was built.
        if (e.PropertyName == nameof(IContentCardsModel.BudgetAdCard))
        {
            this.BudgetItemViewModels.RemoveAll(i => i is AdBudgetItemCellViewModel);
            if (this.ShouldIncludeAdSlot())
            {
                this.BudgetItemViewModels.Add(new AdBudgetItemCellViewModel());
            }
        }

        // A guidance cell is added once while cards exist and removed when the card list becomes
        // empty.
        if (e.PropertyName == nameof(IContentCardsModel.BudgetGuidanceCards))
        {
            if (!this.ShouldIncludeGuidanceSlot())
            {
                this.RemoveGuidance();
                return;
            }

            if (!this.isGuidancePresent)
            {
                this.BudgetItemViewModels.Add(new GuidanceBudgetItemCellViewModel());
                this.isGuidancePresent = true;
            }
        }
    }

    /// <summary>
    /// On the first call from the constructor, Budget already equals SelectedBudget. The unhook and
    /// hook then act on the same budget and leave exactly one subscription of each handler.
    /// </summary>
    private void OnBudgetMonthChanged()
    {
        // Cancel any ongoing subscriptions
        this.Budget.BudgetItems.CollectionChanged -= OnBudgetItemCollectionChanged;
        this.Budget.PropertyChanged -= OnBudgetModelPropertyChanged;

        // Switch to the new month's budget
        this.Budget = budgetsModel.SelectedBudget;

        this.Budget.BudgetItems.CollectionChanged += OnBudgetItemCollectionChanged;
        this.Budget.PropertyChanged += OnBudgetModelPropertyChanged;

        // IsLoaded reads the budget, so it is announced after the swap.
        OnPropertyChanged(nameof(IsLoaded));

        // Add existing items to current budget
        this.ResetBudgetItems(this.Budget.BudgetItems);
    }

    private void OnBudgetModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetModel.IsLoaded))
        {
            // nameof(IBudgetModel.IsLoaded) is "IsLoaded", the same name as this class's IsLoaded
            // property.
            OnPropertyChanged(nameof(IBudgetModel.IsLoaded));
        }
    }

    private void OnBudgetItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (sender is null)
            return;

        // A Reset event carries no item lists, so the whole list is rebuilt from the sender. The
        // sender is cast to item models.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            var budgetItems = (IEnumerable<IBudgetGroupItemModel>)sender;
            this.ResetBudgetItems(budgetItems);
            return;
        }

        // A Replace event carries both lists: old cells are removed first, then new cells are
        // appended at the end rather than at the event's index.
        if (e.OldItems is not null)
        {
            this.RemoveOldBudgetItemViewModels(e.OldItems.Cast<IBudgetGroupItemModel>());
        }

        if (e.NewItems is not null)
        {
            foreach (IBudgetItemCellViewModel itemCell in this.GetBudgetItems(e.NewItems.Cast<IBudgetGroupItemModel>()))
            {
                this.BudgetItemViewModels.Add(itemCell);
            }
        }

        // The item set changed, so the cached inactive count is dropped and re-announced.
        this.InvalidateInactiveCount();
    }

    /// <summary>
    /// A lazy iterator: subscribing, caching, the footer flag and HasInactiveSnowballDebts happen
    /// only as it is enumerated, so each call must be enumerated fully once. Example: the first
    /// favorite item yields its favorite cell, then the footer, then its normal cell. An inactive
    /// debt with ShowInactiveSnowballDebts false yields nothing but sets HasInactiveSnowballDebts.
    /// </summary>
    private IEnumerable<IBudgetItemCellViewModel> GetBudgetItems(IEnumerable<IBudgetGroupItemModel> budgetItems)
    {
        foreach (var budgetItem in budgetItems)
        {
            if (budgetItem is INotifyPropertyChanged viewModel)
            {
                viewModel.PropertyChanged += this.BudgetItemOnPropertyChanged;
                this.cachedBudgetItems.Add(viewModel);
            }

            var vm = this.viewModelCellFactory.Create(budgetItem);
            // The favorite cell is built from the item's normal cell vm.
            if(this.viewModelCellFactory.TryCreateFavorite(budgetItem, vm, out var favorite))
            {
                yield return favorite;
                if (!this.favoritesFooterAdded)
                {
                    yield return new FavoriteBudgetItemFooterViewModel();
                    this.favoritesFooterAdded = true;
                }
            }

            // Non-debt items always yield their normal cell.
            if (budgetItem is not ISnowballDebtBudgetItemModel snowballDebt)
            {
                yield return vm;
                continue;
            }

            if (budgetItem is ISnowballDebtBudgetItemModel dv)
            {
                if (!dv.IsActive)
                {
                    this.HasInactiveSnowballDebts = true;
                }

                // Inactive debts are listed only while inactive debts are shown.
                if (dv.IsActive || this.ShowInactiveSnowballDebts)
                {
                    yield return vm;
                }
            }
        }
    }

    /// <summary>
    /// Unsubscribes each removed model and collects its Id. It then drops every cell whose Id
    /// matches once "Favorite" is stripped, so a normal cell and its favorite twin both go. For
    /// example, a cell Id "42Favorite" reduces to "42" and matches old Id "42".
    /// </summary>
    private void RemoveOldBudgetItemViewModels(IEnumerable<IBudgetGroupItemModel> oldBudgetItems) 
    {
        var oldIds = new HashSet<string>();
        foreach (var oldBudgetItem in oldBudgetItems)
        {
            if (oldBudgetItem is INotifyPropertyChanged notifyPropertyChanged)
            {
                notifyPropertyChanged.PropertyChanged -= this.BudgetItemOnPropertyChanged;
                this.cachedBudgetItems.Remove(notifyPropertyChanged);
            }

            oldIds.Add(oldBudgetItem.Id);
        }

        // ToList snapshots the matches before the loop edits the collection.
        foreach (var t in this.BudgetItemViewModels.Where(t => oldIds.Contains(t.Id.Replace("Favorite", string.Empty))).DisposeMany().ToList())
        {
            this.BudgetItemViewModels.Remove(t);
        }

        // Removing the last favorite also removes the footer.
        this.RemoveFavoritesFooterIfEmpty();
    }

    /// <summary>
    /// Clears the flags and detaches and disposes the old cells. It then rebuilds item cells, adds
    /// ad and guidance cells after them, and swaps the full list in with one Reset.
    /// </summary>
    private void ResetBudgetItems(IEnumerable<IBudgetGroupItemModel> newBudgetItems)
    {
        this.favoritesFooterAdded = false;
        this.isGuidancePresent = false;
        this.HasInactiveSnowballDebts = false;
        // Handlers on cached items are detached before the cache is cleared; after Clear they
        // could no longer be reached.
        this.DisposeAllBudgetItemsViewModels();
        this.cachedBudgetItems.Clear();

        var items = this.GetBudgetItems(newBudgetItems).ToList();
        if (this.ShouldIncludeAdSlot())
        {
            items.Add(new AdBudgetItemCellViewModel());
        }

        // isGuidancePresent was just reset, so in practice only the guidance cards decide.
        if (!this.isGuidancePresent && this.ShouldIncludeGuidanceSlot())
        {
            items.Add(new GuidanceBudgetItemCellViewModel());
            this.isGuidancePresent = true;
        }

        this.budgetItemViewModels.Reset(items);
        this.InvalidateInactiveCount();
    }

    /// <summary>
    /// An ad cell requires both ads enabled and a loaded ad card.
    /// </summary>
    private bool ShouldIncludeAdSlot() => this.appFeatures.IsAdsEnabled && this.contentCardsModel.BudgetAdCard is not null;
    private bool ShouldIncludeGuidanceSlot() => this.contentCardsModel.BudgetGuidanceCards.Any();

    /// <summary>
    /// Disposes the cells but leaves them in the list; callers replace or discard the list
    /// afterwards.
    /// </summary>
    private void DisposeAllBudgetItemsViewModels()
    {
        foreach (var t in this.BudgetItemViewModels)
        {
            t.Dispose();
        }

        foreach (var cach in this.cachedBudgetItems)
        {
            cach.PropertyChanged -= this.BudgetItemOnPropertyChanged;
        }
    }

    private void AddFavorite(IBudgetGroupItemModel model)
    {
        // Requires the item's due-date cell to be listed already; First throws otherwise. The
        // favorite cell is built from that cell.
        var matchingItem = this.BudgetItemViewModels.OfType<IDueDateBudgetItemCellViewModel>().First(bi => bi.Id == model.Id);
        if (!this.viewModelCellFactory.TryCreateFavorite(model, matchingItem, out var favorite))
        {
            return;
        }
        this.BudgetItemViewModels.Add(favorite);
        if (!this.favoritesFooterAdded)
        {
            this.BudgetItemViewModels.Add(new FavoriteBudgetItemFooterViewModel());
            this.favoritesFooterAdded = true;
        }
    }

    private void RemoveFavorite(IBudgetGroupItemModel model)
    {
        // Matches the favorite cell whose Id contains the model's Id, then re-checks whether the
        // footer is still needed.
        var matchingFavorite = this.BudgetItemViewModels.OfType<FavoriteBudgetItemCellViewModel>().First(bi => bi.Id.Contains(model.Id));
        this.BudgetItemViewModels.Remove(matchingFavorite);

        this.RemoveFavoritesFooterIfEmpty();
    }

    internal void BudgetItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is null)
            return;

        // Property names without an entry in the table are ignored; the sender is treated as an
        // item model.
        if (e.PropertyName is { } && this.budgetItemChangeActions.TryGetValue(e.PropertyName, out var action))
        {
            action((IBudgetGroupItemModel)sender);
        }
    }

    private void RemoveFavoritesFooterIfEmpty()
    {
        // The footer stays only while at least one favorite cell remains.
        var hasFavorites = this.BudgetItemViewModels.OfType<FavoriteBudgetItemCellViewModel>().Any();
        if (!hasFavorites)
        {
            this.BudgetItemViewModels.RemoveAll(i => i is FavoriteBudgetItemFooterViewModel);
            this.favoritesFooterAdded = false;
        }
    }

    private void RemoveGuidance()
    {
        // The flag avoids scanning the list when no guidance cell was added.
        if (!this.isGuidancePresent)
        {
            return;
        }

        this.BudgetItemViewModels.RemoveAll(i => i is GuidanceBudgetItemCellViewModel);
        this.isGuidancePresent = false;
    }

    /// <summary>
    /// Showing appends a new cell for each inactive debt in the budget; hiding removes every cell
    /// whose Id belongs to an inactive debt.
    /// </summary>
    private void ToggleInactiveDebtVisibility()
    {
        if (this.ShowInactiveSnowballDebts)
        {
            foreach (var debt in this.budgetModel.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Where(d => !d.IsActive))
            {
                this.BudgetItemViewModels.Add(this.viewModelCellFactory.Create(debt));
            }
            return;
        }

        var inactiveDebts = this.budgetModel.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Where(d => !d.IsActive).Select(d => d.Id).ToHashSet();
        this.BudgetItemViewModels.RemoveAll(item => inactiveDebts.Contains(item.Id));
    }

    private void OnBudgetItemFavoritesChanged(IBudgetGroupItemModel groupModel)
    {
        // Assumes only IBudgetItemModel instances raise IsFavorite.
        var model = (IBudgetItemModel)groupModel;
        if (model.IsFavorite)
        {
            this.AddFavorite(model);
        }
        else
        {
            this.RemoveFavorite(model);
        }
    }

    /// <summary>
    /// Covers three cases: an active debt with no cell gets one; an inactive debt with no cell gets
    /// one if inactive debts are shown; an inactive debt with a cell loses it if they are hidden.
    /// Example: a debt deactivated while ShowInactiveSnowballDebts is false and its cell is listed
    /// gets its cell removed, and HasInactiveSnowballDebts becomes true.
    /// </summary>
    private void OnSnowballBudgetItemIsActiveChanged(IBudgetGroupItemModel groupModel)
    {
        if (groupModel is not ISnowballDebtBudgetItemModel debt)
        {
            return;
        }

        // Only debt cells are checked for an existing Id.
        var existingIds = this.BudgetItemViewModels.OfType<ISnowballDebtBudgetItemCellViewModel>().Select(item => item.Id).ToHashSet();

        if (debt.IsActive && !existingIds.Contains(debt.Id))
        {
            this.BudgetItemViewModels.Add(this.viewModelCellFactory.Create(debt));
        }

        if (!debt.IsActive && !existingIds.Contains(debt.Id) && this.ShowInactiveSnowballDebts)
        {
            this.BudgetItemViewModels.Add(this.viewModelCellFactory.Create(debt));
        }

        if (!debt.IsActive && existingIds.Contains(debt.Id) && !this.ShowInactiveSnowballDebts)
        {
            this.BudgetItemViewModels.RemoveAll(item => item.Id == debt.Id);
        }

        // Recomputed from every budget item here, so it can also return to false; GetBudgetItems
        // only ever sets it to true.
        this.HasInactiveSnowballDebts = this.budgetModel.BudgetItems.OfType<ISnowballDebtBudgetItemModel>().Any(x => !x.IsActive);
        this.InvalidateInactiveCount();
    }

    /// <summary>
    /// Clears the cache and raises the change, so bindings read the property again and trigger a
    /// recount.
    /// </summary>
    private void InvalidateInactiveCount()
    {
        this.inactiveSnowballDebtCount = null;
        this.OnPropertyChanged(nameof(this.InactiveSnowballDebtCount));
    }

    /// <summary>
    /// Keys are the property names raised by item models, and values are the handlers
    /// BudgetItemOnPropertyChanged dispatches to.
    /// </summary>
    private Dictionary<string, Action<IBudgetGroupItemModel>> BuildBudgetItemChangeActions() => new()
    {
        { nameof(IBudgetItemModel.IsFavorite), this.OnBudgetItemFavoritesChanged },
        { nameof(ISnowballDebtBudgetItemModel.IsActive), this.OnSnowballBudgetItemIsActiveChanged }
    };
}
