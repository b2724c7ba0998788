/*
 * Backs the budget item picker. It builds one row per budget item of the selected budget, and an
 * extra "Favorites" row before each favourite item. It enforces single selection when multi-select
 * is off, filters rows by a search term, and throttles search notices. Rows are built once in the
 * constructor, which also subscribes to each original row's changes. Turning the favourites group
 * off removes the favourite and income rows, and Dispose detaches the row handlers. SearchTerm
 * changes reach listeners through SearchTermChanged only after typing pauses for 250 ms.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems
{
    public class SelectBudgetItemsViewModel : ObservableObject, IDisposable
    {
        /// <summary>
        /// Defaults to Task.Delay, and another delay can be passed in.
        /// </summary>
        private readonly Func<TimeSpan, CancellationToken, Task> _delayProvider;
        private string? searchTerm;
        /// <summary>
        /// Replaced on each search change, and the previous instance is cancelled so that only the
        /// latest wait can finish.
        /// </summary>
        private CancellationTokenSource throttleCts = new();
        private bool multiSelectEnabled = true;
        private bool favoritesGroupEnabled = true;

        public SelectBudgetItemsViewModel(IBudgetsModel budgetsModel, Func<TimeSpan, CancellationToken, Task>? delayProvider = null)
        {
            _delayProvider = delayProvider ?? Task.Delay;
            // The ObservableCollection constructor enumerates the iterator right away, so every
            // row exists and is subscribed before the constructor returns.
            BudgetItems = new ObservableCollection<SelectBudgetItemCellViewModel>(
                BuildViewModels(
                    budgetsModel.SelectedBudget.BudgetItems.OfType<IBudgetItemModel>()
                )
            );
        }

        /// <summary>
        /// For example, with favourites on and multi-select off the title is "Select Budget Item";
        /// with favourites off it is "Select Favorite(s)" whatever the multi-select setting.
        /// </summary>
        public string PageTitle =>
            FavoritesGroupEnabled
                ? MultiSelectEnabled ? "Select Budget Item(s)" : "Select Budget Item"
                : "Select Favorite(s)";

        public bool MultiSelectEnabled
        {
            get => multiSelectEnabled;
            set
            {
                if (SetProperty(ref multiSelectEnabled, value))
                {
                    OnPropertyChanged(nameof(PageTitle));
                }
            }
        }

        public bool FavoritesGroupEnabled
        {
            get => favoritesGroupEnabled;
            set
            {
                if (SetProperty(ref favoritesGroupEnabled, value))
                {
                    // Only turning the group off changes the rows; setting it back to true does
                    // not add the removed rows again.
                    if (value == false)
                    {
                        RemoveFavoritesAndIncomeViewModels();
                        OnPropertyChanged(nameof(PageTitle));
                    }
                }
            }
        }

        public string? SearchTerm
        {
            get => searchTerm;
            set
            {
                if (SetProperty(ref searchTerm, value))
                {
                    SearchTermChangedThrottle();
                }
            }
        }

        public ObservableCollection<SelectBudgetItemCellViewModel> BudgetItems { get; }

        public event EventHandler<EventArgs>? SearchTermChanged;

        /// <summary>
        /// Ids are matched exactly after splitting on commas, so "a,b" selects items a and b, and
        /// Ids that are not present are ignored.
        /// </summary>
        public void SetSelectedItems(string selectedItemString)
        {
            var selectedItemIds = selectedItemString.Split(',').ToHashSet();
            foreach (var budgetItem in BudgetItems)
            {
                if (selectedItemIds.Contains(budgetItem.Id))
                {
                    budgetItem.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Favourite wrappers are skipped, so an item selected through both rows is reported once.
        /// </summary>
        public IEnumerable<string> GetSelectedItems() => BudgetItems
            .Where(bi => bi.IsSelected && bi is not FavoriteSelectBudgetItemCellViewModel)
            .Select(bi => bi.Id);

        /// <summary>
        /// Used as a row filter predicate: anything that is not a picker row is hidden, and an
        /// empty term shows every row.
        /// </summary>
        public bool ShowBudgetItem(object? obj)
        {
            if (obj is not SelectBudgetItemCellViewModel cellViewModel)
            {
                return false;
            }

            if (string.IsNullOrEmpty(searchTerm))
            {
                return true;
            }

            // The emptiness check runs before trimming, so a term of only spaces trims to "" and
            // every label still matches.
            var term = searchTerm.Trim();
            return cellViewModel.Label?.Contains(term, StringComparison.OrdinalIgnoreCase) == true;
        }

        /// <summary>
        /// Walks the rows still in the list; removing a handler that was never attached has no
        /// effect.
        /// </summary>
        public void Dispose()
        {
            foreach (var budgetItem in BudgetItems)
            {
                budgetItem.PropertyChanged -= CellViewModelOnPropertyChanged;
            }

            GC.SuppressFinalize(this);
        }

        private IEnumerable<SelectBudgetItemCellViewModel> BuildViewModels(
            IEnumerable<IBudgetItemModel>? budgetItems
        )
        {
            if (budgetItems == null)
            {
                yield break;
            }

            foreach (var budgetItem in budgetItems)
            {
                var vm = new SelectBudgetItemCellViewModel(budgetItem);
                vm.PropertyChanged += CellViewModelOnPropertyChanged;
                // The favourite wrapper is yielded first, so it comes directly before its original
                // row.
                if (budgetItem.IsFavorite)
                {
                    yield return new FavoriteSelectBudgetItemCellViewModel(vm);
                }

                yield return vm;
            }
        }

        /// <summary>
        /// With multi-select on, or when a row is being deselected, nothing else changes.
        /// </summary>
        private void CellViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender is not SelectBudgetItemCellViewModel vm || !vm.IsSelected || MultiSelectEnabled)
            {
                return;
            }

            // Clears every other row; a favourite wrapper shares its original's Id, so both copies
            // of the chosen item stay selected.
            foreach (var budgetItem in BudgetItems.Where(x => x.Id != vm.Id))
            {
                budgetItem.IsSelected = false;
            }
        }

        private void RemoveFavoritesAndIncomeViewModels()
        {
            var favorites = BudgetItems.OfType<FavoriteSelectBudgetItemCellViewModel>();
            var income = BudgetItems.Where(x => x.Type == BudgetItemType.Income);
            // ToList takes a snapshot first, because removing items while the lazy queries still
            // read BudgetItems would change the collection during enumeration.
            foreach (var itemToRemove in favorites.Union(income).ToList())
            {
                BudgetItems.Remove(itemToRemove);
            }
        }

        /// <summary>
        /// Each call cancels the previous wait, so with three quick keystrokes only the last 250 ms
        /// delay completes and SearchTermChanged fires once.
        /// </summary>
        private async void SearchTermChangedThrottle()
        {
            try
            {
                var newCts = new CancellationTokenSource();
                var oldCts = Interlocked.Exchange(ref throttleCts, newCts);
                oldCts.Cancel();
                // The continuation runs only if the delay completed, on the synchronization
                // context that was current when the call started; a cancelled wait surfaces as
                // TaskCanceledException and is caught below.
                await _delayProvider(TimeSpan.FromMilliseconds(250), throttleCts.Token)
                    .ContinueWith(
                        (_) => SearchTermChanged?.Invoke(this, EventArgs.Empty),
                        CancellationToken.None,
                        TaskContinuationOptions.OnlyOnRanToCompletion,
                        TaskScheduler.FromCurrentSynchronizationContext())
                    .ConfigureAwait(false);
            }
            catch (TaskCanceledException)
            {
                // Task was cancelled - this is expected when user types quickly
            }
        }
    }
}
