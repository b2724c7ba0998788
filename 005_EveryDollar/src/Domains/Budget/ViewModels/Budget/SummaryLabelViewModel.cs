/*
 * Exposes the budget's total left to budget as an amount, a suffix and a text color, plus two
 * visibility flags, all read live from the budget model. It listens to the model and re-raises all
 * five when TotalLeftToBudget or IsLoaded changes; Dispose removes that listener.
 */
using EveryDollar.Domains.Budget.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public class SummaryLabelViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetModel budgetModel;

    public SummaryLabelViewModel(IBudgetModel budgetModel)
    {
        this.budgetModel = budgetModel;
        this.budgetModel.PropertyChanged += OnBudgetModelPropertyChanged;
    }

    public decimal TotalLeftToBudget
        => this.budgetModel.TotalLeftToBudget;

    /// <summary>
    /// Negative totals read as over budget, e.g. -25 gives over budget, while 0 or more gives left
    /// to budget.
    /// </summary>
    public string TotalLeftToBudgetSuffix
        => this.TotalLeftToBudget < 0 ? "over budget" : "left to budget";

    public RdsColors TotalLeftToBudgetTextColor
        => this.TotalLeftToBudget < 0 ? RdsColors.ErrorText : RdsColors.BalanceText;

    /// <summary>
    /// Once the model is loaded exactly one of the two flags is true: this one when the total is
    /// exactly zero, the other for any nonzero total.
    /// </summary>
    public bool IsEveryDollarBudgetVisible
        => this.budgetModel is { TotalLeftToBudget: 0.0m } and { IsLoaded: true };

    public bool IsLeftToBudgetVisible
        => this.budgetModel.TotalLeftToBudget != 0.0m && this.budgetModel.IsLoaded;

    public void Dispose()
    {
        this.budgetModel.PropertyChanged -= OnBudgetModelPropertyChanged;

        GC.SuppressFinalize(this);
    }

    private void OnBudgetModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(this.budgetModel.TotalLeftToBudget) or nameof(this.budgetModel.IsLoaded))
        {
            this.OnPropertyChanged(nameof(this.TotalLeftToBudget));
            this.OnPropertyChanged(nameof(this.TotalLeftToBudgetSuffix));
            this.OnPropertyChanged(nameof(this.TotalLeftToBudgetTextColor));
            this.OnPropertyChanged(nameof(this.IsEveryDollarBudgetVisible));
            this.OnPropertyChanged(nameof(this.IsLeftToBudgetVisible));
        }
        else if (e.PropertyName == nameof(this.budgetModel.HasNoPlannedAmounts))
        {
            this.OnPropertyChanged(nameof(this.IsEveryDollarBudgetVisible));
        }
    }
}
