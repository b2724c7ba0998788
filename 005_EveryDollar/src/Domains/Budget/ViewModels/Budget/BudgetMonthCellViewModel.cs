/*
 * Wraps one budget month for a month-picker cell. It exposes the month, a copy of the budget's Id,
 * and selection and loading flags. The Id is copied at construction and can be overwritten later,
 * and loading is skipped while it is empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public class BudgetMonthCellViewModel : ObservableObject
{
    private readonly IBudgetModel budget;
    private string id;
    private bool isSelectedMonth;
    private bool isLoading;

    public BudgetMonthCellViewModel(IBudgetModel budgetModel)
    {
        budget = budgetModel;
        id = budget.Id;
    }

    public DateTime Month => budget.Month;

    public string Id
    {
        get => id;
        set => SetProperty(ref id, value);
    }

    public bool IsSelectedMonth
    {
        get => isSelectedMonth;
        set => SetProperty(ref isSelectedMonth, value);
    }

    public bool IsLoading
    {
        get => isLoading;
        set => SetProperty(ref isLoading, value);
    }

    /// <summary>
    /// Both dates are formatted to year and month with a literal day of 01, so any two moments in
    /// the same calendar month compare equal.
    /// </summary>
    public bool IsCurrentMonth => budget.Month.ToString("yyyy-MM-01") == DateTime.Now.ToString("yyyy-MM-01");

    public async Task LoadBudgetAsync()
    {
        if (string.IsNullOrEmpty(Id))
        {
            return;
        }

        try
        {
            IsLoading = true;
            await budget.LoadAsync(CancellationToken.None);
        }
        finally
        {
            // Cleared in the finally block, so a failing load still ends the loading state.
            IsLoading = false;
        }
    }
}
