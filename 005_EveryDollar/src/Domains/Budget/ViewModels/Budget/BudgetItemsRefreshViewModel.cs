/*
 * Presents the selected budget's items as sorted, grouped sections for a virtualized list, and
 * passes deletes, reorders and refreshes on to the selected budget model. Each time the selected
 * month changes, it rebuilds a DynamicData pipeline. The pipeline turns the budget's items into
 * cell view models through the factory, adds favorite copies and extra cells (ad, guidance,
 * favorites footer) from a cache, hides inactive snowball debts unless asked, and groups the
 * result into sections. Every pipeline change calls InvalidateData, and a throttle merges each
 * burst of calls into one OnDataInvalidated event, after which the list reads sections back
 * through the adapter methods. In migrated budgets, deletes go through bottom-sheet confirmations,
 * and a "Don't remind me again" choice is saved to local storage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using DynamicData.Aggregation;
using DynamicData.Binding;
using EveryDollar.Common;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Domains.Budget.BudgetItemRow.DeleteDebts;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Domains.Budget.ViewModels.Factories;
using EveryDollar.Domains.Budget.Views.BudgetItem;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Controls.CheckBox;
using EveryDollar.Shared.Navigation;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public sealed class BudgetItemsRefreshViewModel : ObservableObject, IDisposable, IBudgetItemsRefreshViewModel, Microsoft.Maui.Adapters.IVirtualListViewAdapter
{
    /// <summary>
    /// Local storage key for the reminder choice; once false is saved under it, the delete
    /// confirmation sheet is skipped.
    /// </summary>
    private const string ShowReminderOptionKey = "DeleteBudgetItemShowReminder";
    
    private readonly IBudgetItemCellViewModelFactory viewModelCellFactory;
    /// <summary>
    /// Assigned by Bind(out) in BuildFavoritesGroup when that pipeline is built, which is why
    /// ResetBudgetItems calls BuildFavoritesGroup before merging this collection; each rebuild
    /// replaces it.
    /// </summary>
    private ReadOnlyObservableCollection<IBudgetItemCellViewModel> favoritesCollection;
    /// <summary>
    /// Sections served by the adapter methods, kept in order by SortAndBind with
    /// GroupedBudgetItemCellsCompairer.
    /// </summary>
    private readonly List<GroupedBudgetItemCells> budgetItemGroups = new();
    /// <summary>
    /// Flat, ungrouped list of every cell that passes the debt filter, bound before grouping.
    /// </summary>
    private readonly ObservableCollectionExtended<IBudgetItemCellViewModel> budgetItemViewModels = new();
    /// <summary>
    /// Extra cells keyed by Id, so each slot holds at most one instance; ResetBudgetItems never
    /// clears it, so its entries carry over across rebuilds.
    /// </summary>
    private readonly SourceCache<IBudgetItemCellViewModel, string> additionalViewModelsCache = new(i => i.Id);
    private readonly IAppFeatures appFeatures;
    private readonly IBudgetsModel budgetsModel;
    private readonly IContentCardsModel contentCardsModel;
    private readonly INavigationService navigationService;
    private readonly ILocalDataService localDataService;
    private readonly Subject<Unit> dataInvalidated = new();
    private readonly IDisposable throttleSubscription;

    private IBudgetModel budgetModel;
    private bool isRefreshing; 
    /// <summary>
    /// Replaced on every refresh so that only the most recent refresh holds an uncancelled token.
    /// </summary>
    private CancellationTokenSource cts = new();
    private bool showInactiveSnowballDebts;
    private int inactiveSnowballDebtCount;
    private bool isDeletingBudgetItem;
    /// <summary>
    /// Created on the first confirmation and reused, so a checked box stays checked for later
    /// deletes by this instance.
    /// </summary>
    private LabeledCheckBox? reminderCheckBox;
    /// <summary>
    /// Subscriptions of the current pipeline, disposed and replaced on each rebuild.
    /// </summary>
    private CompositeDisposable? disposable;

    public BudgetItemsRefreshViewModel(
        IBudgetsModel budgetsModel,
        IBudgetItemCellViewModelFactory viewModelCellFactory,
        IAppFeatures appFeatures,
        IContentCardsModel contentCardsModel,
        INavigationService navigationService,
        ILocalDataService localDataService)
    {
        this.budgetsModel = budgetsModel;
        this.viewModelCellFactory = viewModelCellFactory;
        // The factory receives this back reference before OnBudgetMonthChanged below has it create
        // any cells.
        this.viewModelCellFactory.SetBudgetItemsRefreshViewModel(this);
        this.appFeatures = appFeatures;
        this.appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        // Seeds the field so that OnBudgetMonthChanged has a budget to unsubscribe from before it
        // assigns and subscribes to the selected budget.
        budgetModel = this.budgetsModel.SelectedBudget;
        this.budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += OnContentCardsChanged;
        // Builds the first pipeline; the two services assigned afterwards are read only on the
        // delete paths, not during the build.
        OnBudgetMonthChanged();
        this.navigationService = navigationService;
        this.localDataService = localDataService;

        // Throttle emits only once 10 ms pass with no new invalidation, so calls at 0, 4 and 8 ms
        // give one event near 18 ms; Rx raises it from a scheduler timer, so handlers may run on a
        // different thread from the caller.
        throttleSubscription = dataInvalidated
            .Throttle(TimeSpan.FromMilliseconds(10))
            .Subscribe(_ =>
            {
                OnDataInvalidated?.Invoke(this, EventArgs.Empty);
            });
    }

    public bool IsDeletingBudgetItem
    {
        get => isDeletingBudgetItem;
        private set => SetProperty(ref isDeletingBudgetItem, value);
    }

    public ObservableCollection<IBudgetItemCellViewModel> BudgetItemViewModels => budgetItemViewModels;

    /// <summary>
    /// Forwarded from the current budget; OnBudgetModelPropertyChanged and OnBudgetMonthChanged
    /// raise its change notifications.
    /// </summary>
    public bool IsLoaded => budgetModel.IsLoaded;
    
    public bool IsRefreshing
    {
        get => isRefreshing;
        set => SetProperty(ref isRefreshing, value);
    }

    private IBudgetModel Budget
    {
        get => budgetModel;
        set => SetProperty(ref budgetModel, value);
    }

    /// <summary>
    /// Computed from the count, so the debt-count subscription raises its change by hand.
    /// </summary>
    public bool HasInactiveSnowballDebts => InactiveSnowballDebtCount > 0;

    public int InactiveSnowballDebtCount => inactiveSnowballDebtCount;

    public bool ShowInactiveSnowballDebts
    {
        get => showInactiveSnowballDebts;
        set => SetProperty(ref showInactiveSnowballDebts, value);
    }

    /// <summary>
    /// The Rx subscriptions held in disposable are released here, and so is the throttle
    /// subscription.
    /// </summary>
    public void Dispose()
    {
        appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;
        budgetsModel.PropertyChanged -= OnBudgetsModelPropertyChanged;
        contentCardsModel.PropertyChanged -= OnContentCardsChanged;
        // Budget is the only budget model still subscribed, because OnBudgetMonthChanged moves the
        // handler whenever the budget changes.
        Budget.PropertyChanged -= OnBudgetModelPropertyChanged;
        disposable?.Dispose();
        throttleSubscription.Dispose();
        cts.Dispose();
        GC.SuppressFinalize(this);
    }

    public async Task DeleteAsync(IEditableBudgetItemViewModel budgetItemViewModel, CancellationToken cancellationToken)
    {
        // Budgets that are not migrated delete at once, without any confirmation.
        if (budgetsModel.IsBudgetMigrated)
        {
            // Snowball debts get a two-step flow; every other item goes straight to the
            // confirmation with the reminder option.
            if (budgetItemViewModel is ISnowballDebtBudgetItemCellViewModel snowballDebt)
            {
                await DeleteDebtAsync(snowballDebt, cancellationToken);
            }
            else
            {
                var header = "Got it! Here’s what will happen if you delete this item:"; 
                var actionText = "Delete Item";
                await DeleteBudgetItemWithReminderOptionAsync(
                    new BudgetItemDeleteConfirmationView(), 
                    header,
                    actionText,
                    budgetItemViewModel.Id, 
                    cancellationToken);
            }
        }
        else
        {
            await DeleteBudgetItemByIdAsync(budgetItemViewModel.Id, cancellationToken);
        }
    }
    
    private async Task DeleteDebtAsync(ISnowballDebtBudgetItemCellViewModel snowballDebt, CancellationToken cancellationToken)
    {
        // Paid-off debts are offered hiding; unpaid ones are asked whether they were paid off. The
        // secondary action continues to the standard delete confirmation.
        string? secondIcon = snowballDebt.IsPaidOff ? "hide" : "fun_money";
        string? header = snowballDebt.IsPaidOff ? "You can hide this paid-off debt instead!" : "Did you pay off this debt?";
        
        Grid content = !snowballDebt.IsPaidOff
                        ? new DeleteDebtConfirmationPayOffCheckGrid()
                        : new DeleteDebtHidePaidOffConfirmationGrid();
        
        await navigationService.ShowBottomSheetModalAsync(builder => builder
            .WithSecondIcon(secondIcon)
            .WithHeader(header)
            .WithActionText("I Still Want to Delete")
            .WithActionAppearance(Lorrivik.DesignSystem.Mobile.Symbols.RdsButtonAppearance.Secondary)
            .WithBody(new ContentView
            {
                Content = content
            })
            .WithOnExecute(async close =>
            {
                // This sheet closes first, so the delete confirmation opens only after it is gone.
                await close();

                var header = "Got it! Here’s what will happen if you delete this debt:";

                await DeleteBudgetItemWithReminderOptionAsync(new DeleteDebtConfirmationGrid(), header, "Delete Debt", snowballDebt.Id, cancellationToken);
            }));
    }
    
    public async Task RefreshAsync()
    {
        try
        {
            // Swapping in a new source and cancelling the old one stops any earlier refresh still
            // running; its OperationCanceledException is swallowed below.
            var newCts = new CancellationTokenSource();
            var original = Interlocked.Exchange(ref cts, newCts);
            original.Cancel();
            // Reads the field again, which holds newCts unless another refresh has swapped it in
            // the meantime.
            await Budget.RefreshAsync(cts.Token);
        }
        catch (OperationCanceledException)
        {
            // ignored
        }
        catch (BudgetLoadException)
        {
            // ignored
        }
        finally
        {
            // Runs on success, cancellation or load failure, so the refreshing flag never stays
            // set; any other exception still propagates after it is cleared.
            IsRefreshing = false;
        }
    }

    public Task ReorderBudgetItemAsync(IBudgetItemCellViewModel cell, int sortIndexDelta, CancellationToken cancellationToken)
    {
        // Only the cell's Id reaches the model; the list updates when the model's BudgetItems
        // change and flow through the pipeline.
        return Budget.ReorderBudgetItemAsync(cell.Id, sortIndexDelta, cancellationToken);
    }

    private async Task DeleteBudgetItemWithReminderOptionAsync(
        Grid confirmationGrid, 
        string header, 
        string actionText, 
        string id, 
        CancellationToken cancellationToken)
    {
        // The sheet is skipped only when a value was saved and it is false; a missing key or a
        // saved true both show it.
        if (localDataService.TryLoad<bool>(ShowReminderOptionKey, out var showReminder) && !showReminder)
        {
            await DeleteBudgetItemByIdAsync(id, cancellationToken);
            return;
        }

        reminderCheckBox ??= new LabeledCheckBox
        {
            Label = "Don't remind me again"
        };

        var content = new VerticalStackLayout
        {
            Spacing = 24,
            Children =
            {
                confirmationGrid,
                reminderCheckBox
            }
        };

        await navigationService.ShowBottomSheetModalAsync(builder => builder
            .WithSecondIcon("trash")
            .WithHeader(header)
            .WithActionText(actionText)
            .WithActionAppearance(Lorrivik.DesignSystem.Mobile.Symbols.RdsButtonAppearance.Destructive)
            .WithBody(new ContentView
            {
                Content = content
            })
            .WithOnExecute(async close =>
            {
                // Deleting before close keeps the sheet open while IsDeletingBudgetItem is true;
                // if the delete throws, close is not reached.
                await DeleteBudgetItemByIdAsync(id, cancellationToken);
                await close();
            }));
    }

    internal async Task DeleteBudgetItemByIdAsync(
        string id,
        CancellationToken cancellationToken)
    {
        IsDeletingBudgetItem = true;
        // Yield hands control back to the caller right after the flag is set, so listeners can
        // react before the save and the delete continue.
        await Task.Yield();
        try
        {
            // The checkbox is read at delete time; saving false makes later calls to
            // DeleteBudgetItemWithReminderOptionAsync delete without a sheet. Direct callers also
            // save it once the box exists.
            if (reminderCheckBox is { IsChecked: true })
            {
                await localDataService.SaveAsync(ShowReminderOptionKey, false);
            }

            await budgetModel.DeleteBudgetItemByIdAsync(id, cancellationToken);
        }
        finally
        {
            IsDeletingBudgetItem = false;
        }
    }
    
    internal void OnBudgetsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetsModel.SelectedBudgetMonth))
        {
            OnBudgetMonthChanged();
        }
    }
    
    internal void OnAppFeaturesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (string.Equals(e.PropertyName, nameof(IAppFeatures.IsAdsEnabled)))
        {
            UpdateAdsAndGuidence();
        }
    }

    internal void OnContentCardsChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (string.Equals(e.PropertyName, nameof(IContentCardsModel.BudgetGuidanceCards)))
        {
            UpdateAdsAndGuidence();
        }
    }
    
    private void OnBudgetMonthChanged()
    {
        // Detaching from the old budget first stops it from raising IsLoaded changes for a budget
        // no longer shown.
        Budget.PropertyChanged -= OnBudgetModelPropertyChanged;
        Budget = budgetsModel.SelectedBudget;
        Budget.PropertyChanged += OnBudgetModelPropertyChanged;
        OnPropertyChanged(nameof(IsLoaded));
        ResetBudgetItems();
    }
    
    private void OnBudgetModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetModel.IsLoaded))
        {
            OnPropertyChanged(nameof(IsLoaded));
        }
    }

    private void ResetBudgetItems()
    {
        // Refreshes the ad and guidance slots in the cache, which survives the rebuild.
        UpdateAdsAndGuidence();
        
        // The old pipeline is disposed before the collections are cleared, so it can no longer
        // write into them.
        disposable?.Dispose();
        budgetItemGroups.Clear();
        BudgetItemViewModels.Clear();
        
        var changeSet = BuildBudgetItemChangeSet();
        var favorites = BuildFavoritesGroup(changeSet);

        // Favorite copies are keyed by UniqueId, so they do not collide with their originals.
        // Binding happens before grouping, so budgetItemViewModels stays flat. GroupOnProperty
        // regroups a cell when its GroupName changes, and DisposeMany disposes section wrappers
        // that are removed. Each change set ends in InvalidateData.
        var sub = changeSet
            .Merge(favoritesCollection.ToObservableChangeSet(x => x.UniqueId))
            .Merge(additionalViewModelsCache.Connect())
            .AutoRefresh(t => ((ISnowballDebtBudgetItemCellViewModel)t).IsActive)
            .Filter(BuildDebtFilter())
            .Bind(budgetItemViewModels)
            .GroupOnProperty(i => i.GroupName)
            .Transform(g => new GroupedBudgetItemCells(g, InvalidateData))
            .SortAndBind(budgetItemGroups, new GroupedBudgetItemCellsCompairer())
            .DisposeMany()
            .Subscribe(_ => InvalidateData());

        // Counts inactive debts from the unfiltered change set, so hidden debts are counted too;
        // for example, three debts with one inactive give a count of 1 and
        // HasInactiveSnowballDebts true.
        var debtCountSub = changeSet
            .Filter(item => item is ISnowballDebtBudgetItemCellViewModel)
            .Transform(item => (ISnowballDebtBudgetItemCellViewModel)item)
            .AutoRefresh(item => item.IsActive)
            .Filter(item => !item.IsActive)
            .QueryWhenChanged(query => query.Count)
            .Subscribe(count =>
            {
                inactiveSnowballDebtCount = count;
                OnPropertyChanged(nameof(InactiveSnowballDebtCount));
                OnPropertyChanged(nameof(HasInactiveSnowballDebts));
            });

        // Connect comes last because Publish emits nothing until connected; connecting earlier
        // would push the initial items before the subscriptions above exist. Disposing the
        // connection stops the shared source.
        disposable = new CompositeDisposable(sub, favorites, debtCountSub, changeSet.Connect());
    }

    private IConnectableObservable<IChangeSet<IBudgetItemCellViewModel, string>> BuildBudgetItemChangeSet()
    {
        // Each budget item becomes one cell view model from the factory, keyed by the item's Id.
        // Publish shares a single transform among all subscribers.
        return budgetModel.BudgetItems
            .ToObservableChangeSet(x => x.Id)
            .Transform(viewModelCellFactory.Create)
            .Publish();
    }

    private IDisposable BuildFavoritesGroup(IConnectableObservable<IChangeSet<IBudgetItemCellViewModel, string>> changeSet)
    {
        // AutoRefresh re-runs the filter whenever IsFavorite changes, so toggling it adds or
        // removes that item's favorite copy.
        return changeSet
            .Filter(item => item is IDueDateBudgetItemCellViewModel)
            .Transform(item => (IDueDateBudgetItemCellViewModel)item)
            .AutoRefresh(t => t.IsFavorite)
            .Filter(item => item.IsFavorite)
            .Transform(viewModelCellFactory.CreateFavoriteVeiwModel)
            .Bind(out favoritesCollection)
            .DisposeMany()
            .IsEmpty()
            .Subscribe(empty =>
            {
                if (empty)
                {
                    // IsEmpty reports whether any favorites exist; the footer is present only
                    // while at least one favorite exists.
                    additionalViewModelsCache.RemoveKey(FavoriteBudgetItemFooterViewModel.Id);
                }
                else
                {
                    additionalViewModelsCache.AddOrUpdate(new FavoriteBudgetItemFooterViewModel());
                }
            });
    }

    private IObservable<Func<IBudgetItemCellViewModel, bool>> BuildDebtFilter()
    {
        // WhenValueChanged emits the current value first, so the filter applies from the start;
        // toggling ShowInactiveSnowballDebts re-filters every cell.
        return this
            .WhenValueChanged(vm => vm.ShowInactiveSnowballDebts)
            .Select(showInactive => new Func<IBudgetItemCellViewModel, bool>(item =>
            {
                // Non-debt cells always pass; a debt passes when it is active or when inactive
                // debts are shown.
                if (item is not ISnowballDebtBudgetItemCellViewModel snowballDebt)
                {
                    return true;
                }

                return snowballDebt.IsActive || showInactive;
            }));
    }
    
    private bool ShouldIncludeAdSlot()
    {
        return appFeatures.IsAdsEnabled && contentCardsModel.BudgetAdCard is not null;
    }

    private bool ShouldIncludeGuidanceSlot()
    {
        return contentCardsModel.BudgetGuidanceCards.Any();
    }

    private void UpdateAdsAndGuidence()
    {
        // Edit batches both slot updates into a single change set.
        additionalViewModelsCache.Edit(inner =>
        {
            if (ShouldIncludeAdSlot())
            {
                // A fresh instance each time replaces any existing entry with the same Id.
                inner.AddOrUpdate(new AdBudgetItemCellViewModel());
            }
            else
            {
                inner.RemoveKey(AdBudgetItemCellViewModel.Id);
            }

            if (ShouldIncludeGuidanceSlot())
            {
                inner.AddOrUpdate(new GuidanceBudgetItemCellViewModel());
            }
            else
            {
                inner.RemoveKey(GuidanceBudgetItemCellViewModel.Id);
            }
        });
    }
    
    public event EventHandler? OnDataInvalidated;
    
    public int GetNumberOfSections()
    {
        // Adapter reads come from budgetItemGroups; an index out of range throws from the list
        // indexer.
        return budgetItemGroups.Count;
    }

    object? Microsoft.Maui.Adapters.IVirtualListViewAdapter.GetSection(int sectionIndex)
    {
        // The explicit interface members return the typed results as object.
        return GetSection(sectionIndex);
    }

    public GroupedBudgetItemCells GetSection(int sectionIndex)
    {
        return budgetItemGroups[sectionIndex];
    }

    public int GetNumberOfItemsInSection(int sectionIndex)
    {
        return budgetItemGroups[sectionIndex].Count;
    }

    object Microsoft.Maui.Adapters.IVirtualListViewAdapter.GetItem(int sectionIndex, int itemIndex)
    {
        return GetItem(sectionIndex, itemIndex);
    }

    public IBudgetItemCellViewModel GetItem(int sectionIndex, int itemIndex)
    {
        return budgetItemGroups[sectionIndex][itemIndex];
    }

    public void InvalidateData()
    {
        // Callers include the pipeline and every GroupedBudgetItemCells, through the callback
        // passed in at construction.
        dataInvalidated.OnNext(Unit.Default);
    }
}
