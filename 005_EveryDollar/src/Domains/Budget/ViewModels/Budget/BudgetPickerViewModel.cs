/*
 * Builds one cell view model per budget in the budgets model and keeps those cells in step with
 * the model. At construction it subscribes to each budget's PropertyChanged, so when a budget's Id
 * changes, the new Id is copied into the cell with the same Month. Setting SelectedBudgetMonth
 * writes through to the model and flags the matching cell. Any change to the model's selected
 * month is relayed as SelectedBudgetMonthChanged. The cells reflect Budgets as it was enumerated
 * at construction.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public class BudgetPickerViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetsModel budgetsModel;

    public BudgetPickerViewModel(IBudgetsModel budgetsModel)
    {
        this.budgetsModel = budgetsModel;

        CreateBudgetCellViewModels();

        this.budgetsModel.PropertyChanged += OnBudgetsChanged;
    }

    public event EventHandler SelectedBudgetMonthChanged;

    public ObservableCollection<BudgetMonthCellViewModel> BudgetCellViewModels { get; } = [];

    private void OnBudgetsChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetsModel.SelectedBudgetMonth))
        {
            SelectedBudgetMonthChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public DateTime SelectedBudgetMonth
    {
        get => budgetsModel.SelectedBudgetMonth;
        set
        {
            budgetsModel.SelectedBudgetMonth = value;

            foreach (var cell in BudgetCellViewModels)
            {
                // DateTime.Equals compares the full value, so a cell is selected only when its
                // Month matches exactly, including the time of day.
                cell.IsSelectedMonth = cell.Month.Equals(value);
            }
        }
    }

    public void Dispose()
    {
        foreach (var budget in budgetsModel.Budgets)
        {
            budget.PropertyChanged -= OnBudgetChanged;
        }

        GC.SuppressFinalize(this);
    }

    private void CreateBudgetCellViewModels()
    {
        foreach (var budget in budgetsModel.Budgets)
        {
            budget.PropertyChanged += OnBudgetChanged;

            BudgetCellViewModels.Add(new BudgetMonthCellViewModel(budget));
        }
    }

    private void OnBudgetChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is not IBudgetModel budgetModel)
        {
            return;
        }

        // Cells are matched by Month rather than by Id, because the cell's current Id may still be
        // empty.
        var oldCellViewModel = BudgetCellViewModels.FirstOrDefault(budget => budget.Month.Equals(budgetModel.Month));
        if (oldCellViewModel != null)
        {
            oldCellViewModel.Id = budgetModel.Id;
        }
    }
}
