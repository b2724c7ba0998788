/*
 * Drives the create-budget prompt for the selected month: whether that month has no budget yet,
 * and which previous budget it would follow. The command creates the budget through the budgets
 * model and routes any failure to the error handler. A change of either the selected month or
 * HasCreatedAnyBudget re-raises all four derived properties.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public partial class CreateBudgetViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetsModel budgetsModel;
    private readonly IErrorHandler errorHandler;

    public CreateBudgetViewModel(IBudgetsModel budgetsModel, IErrorHandler errorHandler)
    {
        this.budgetsModel = budgetsModel;
        this.errorHandler = errorHandler;
        this.budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;
    }

    public DateTime SelectedMonth => budgetsModel.SelectedBudgetMonth;

    public DateTime? PreviousMonth => PreviousBudget?.Month;

    /// <summary>
    /// A selected budget with an empty Id counts as a month without a budget.
    /// </summary>
    public bool IsEmptyMonth => string.IsNullOrEmpty(budgetsModel.SelectedBudget.Id);

    /// <summary>
    /// Null when the selected budget has no previous-budget provider.
    /// </summary>
    public IBudgetModel PreviousBudget => budgetsModel.SelectedBudget.PreviousBudgetProvider?.Invoke();

    public void Dispose()
    {
        budgetsModel.PropertyChanged -= OnBudgetsModelPropertyChanged;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The toolkit generates an async command from this method, and the command passes its
    /// cancellation token through to creation.
    /// </summary>
    [RelayCommand]
    internal async Task CreateBudgetForSelectedMonthAsync(CancellationToken cancellationToken)
    {
        try
        {
            await budgetsModel.CreateBudgetAsync(cancellationToken);
            // Raised only after a successful create so the empty-month state refreshes; it is not
            // reached when creation throws.
            OnPropertyChanged(nameof(IsEmptyMonth));
        }
        catch (Exception exception)
        {
            await errorHandler.HandleErrorAsync(exception);
        }
    }

    private void OnBudgetsModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if ((e.PropertyName == nameof(budgetsModel.SelectedBudgetMonth)) || (e.PropertyName == nameof(budgetsModel.HasCreatedAnyBudget)))
        {
            OnPropertyChanged(nameof(PreviousBudget));
            OnPropertyChanged(nameof(SelectedMonth));
            OnPropertyChanged(nameof(PreviousMonth));
            OnPropertyChanged(nameof(IsEmptyMonth));
        }
    }
}
