/*
 * Shows a list of budget months from a view model taken from the service provider. It keeps the
 * list's selection in step with the view model's selected month and loads the chosen month's
 * budget. Construction marks the current month as selected with a plain list refresh. Later month
 * changes from the view model, or selection changes in the list, go through RefreshPickerAsync,
 * which loads the selected cell's budget and then raises BudgetChanged. Both subscriptions are
 * removed when the view loses its parent.
 */
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;

namespace EveryDollar.Domains.Budget.Views.Budget
{
    public partial class BudgetPickerContentView : ContentView
    {
        private readonly BudgetPickerViewModel budgetPickerViewModel;

        public event EventHandler BudgetChanged;

        public BudgetPickerContentView()
        {
            InitializeComponent();

            // The view model is both the binding context and the source of the month events
            // handled below.
            BindingContext = budgetPickerViewModel = Startup.ServiceProvider.GetRequiredService<BudgetPickerViewModel>();

            BudgetMonthListView.Loaded += OnLoaded;
            budgetPickerViewModel.SelectedBudgetMonthChanged += OnSelectedBudgetMonthChanged;

            // Not awaited. The initial pass only refreshes the list and never raises
            // BudgetChanged.
            _ = UpdateSelectedBudget(true);
        }

        public void ScrollToSelectedItem(bool disableAnimations = true)
        {
            var currentItem = BudgetMonthListView.SelectedItem;

            if (currentItem is not null)
                BudgetMonthListView.ScrollTo(currentItem, ScrollToPosition.Center, disableAnimations);
        }

        private async void OnLoaded(object sender, ListViewLoadedEventArgs e)
        {
            await LoadBudgetAsync();     
        }

        private async Task LoadBudgetAsync()
        {
            // This is null when nothing is selected or the item is not a BudgetMonthCellViewModel,
            // and then the method does nothing.
            var selectedBudgetCellViewModel = BudgetMonthListView?.SelectedItem as BudgetMonthCellViewModel;

            if (selectedBudgetCellViewModel is not null)
            {
                budgetPickerViewModel.SelectedBudgetMonth = selectedBudgetCellViewModel.Month;

                ScrollToSelectedItem();

                // A cell with a null or empty Id is still selected and scrolled to, but its budget
                // is not loaded.
                if (!string.IsNullOrEmpty(selectedBudgetCellViewModel.Id))
                {
                    try
                    {
                        await selectedBudgetCellViewModel.LoadBudgetAsync();
                    }
                    catch (Exceptions.Budget.BudgetLoadException)
                    {
                        // allow for recovery from a load or overview failure
                    }
                }
            }
        }

        private async void OnSelectedBudgetMonthChanged(object sender, EventArgs e)
        {
            await UpdateSelectedBudget();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent means the view was removed, so both handlers are detached and the view
            // model no longer holds this view.
            if (Parent == null)
            {
                BudgetMonthListView.Loaded -= OnLoaded;
                budgetPickerViewModel.SelectedBudgetMonthChanged -= OnSelectedBudgetMonthChanged;
            }
        }

        private async Task UpdateSelectedBudget(bool isInitialLoad = false)
        {
            // Months are compared by year and month only, because the day is fixed as 01. For
            // example, 2024-03-15 and 2024-03-01 both format to "2024-03-01" and match. If no cell
            // matches, nothing changes.
            var budgetCellViewModel = budgetPickerViewModel.BudgetCellViewModels.FirstOrDefault(budgetCellViewModel => budgetCellViewModel.Month.ToString("yyyy-MM-01").Equals(budgetPickerViewModel.SelectedBudgetMonth.ToString("yyyy-MM-01")));

            if (budgetCellViewModel is not null)
            {
                budgetCellViewModel.IsSelectedMonth = true;
                BudgetMonthListView.SelectedItem = budgetCellViewModel;

                if (isInitialLoad)
                {
                    BudgetMonthListView.RefreshView();
                }
                else
                {
                    await RefreshPickerAsync();
                }
            }
        }

        private void OnSelectionChanged_Temp(object sender, ItemSelectionChangedEventArgs e)
        {
            _ = RefreshPickerAsync();
        }

        private async Task RefreshPickerAsync()
        {
            await LoadBudgetAsync();

            // This is raised after the load completes, including when a BudgetLoadException was
            // caught.
            BudgetChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
