/*
 * Reports whether any budget has been created and turns the budgets model's HasCreatedAnyBudget
 * change notifications into a BudgetCreated event. The handler is attached in the constructor and
 * removed by Dispose.
 */
using EveryDollar.Domains.Budget.Models;
using CommunityToolkit.Mvvm.Messaging;
using System.ComponentModel;

namespace EveryDollar.Shared.Budget;

public sealed class SmartMoneyBudgetDomainAdapter : ISmartMoneyBudgetDomainAdapter, IDisposable
{
    private readonly IBudgetsModel _budgetsModel;

    public SmartMoneyBudgetDomainAdapter(IBudgetsModel budgetsModel)
    {
        _budgetsModel = budgetsModel;
        _budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;
    }

    public bool HasCreatedAnyBudget => _budgetsModel.HasCreatedAnyBudget;

    public event EventHandler? BudgetCreated;

	public void Dispose()
    {
        _budgetsModel.PropertyChanged -= OnBudgetsModelPropertyChanged;
    }

    private void OnBudgetsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // This fires on every notification for that property, whatever its new value is.
        if (e.PropertyName == nameof(IBudgetsModel.HasCreatedAnyBudget))
        {
            BudgetCreated?.Invoke(this, EventArgs.Empty);
        }
    }
}
