/*
 * Drives the transactions primer, whose call-to-action either creates a first budget or marks the
 * primer as seen, depending on whether any budget exists. State lives in the budgets and
 * onboarding models. The constructor subscribes to both models' change events, and the handlers
 * re-raise the matching properties. Dispose must be called to detach both handlers.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed partial class SmartMoneyTransactionsPrimerViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetsModel budgetsModel;
    private readonly ISmartMoneyOnboardingModel smartMoneyOnboardingModel;

    public SmartMoneyTransactionsPrimerViewModel(
        IBudgetsModel budgetsModel,
        ISmartMoneyOnboardingModel smartMoneyOnboardingModel)
    {
        this.budgetsModel = budgetsModel;
        this.smartMoneyOnboardingModel = smartMoneyOnboardingModel;
        this.budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;
        this.smartMoneyOnboardingModel.PropertyChanged += OnSmartMoneyOnboardingModelPropertyChanged;
    }

    /// <summary>
    /// The button text and CtaAction follow the same flag: with no budget, the button reads "Create
    /// a Budget First" and CtaAction creates one.
    /// </summary>
    public string CtaButtonText => budgetsModel.HasCreatedAnyBudget ? "Start Tracking Your Spending" : "Create a Budget First";

    public bool ShouldShowTransactionPrimer => smartMoneyOnboardingModel.ShouldShowTransactionPrimer;

    public bool HasCreatedAnyBudget => budgetsModel.HasCreatedAnyBudget;

    public bool HasSeenTransactionsPrimerPage => smartMoneyOnboardingModel.HasSeenTransactionsPrimerPage;

    public async Task CtaAction()
    {
        // Marking the primer as seen is synchronous and changes no budget. Creating a budget lets
        // the budgets model raise HasCreatedAnyBudget, which flips the button text through the
        // handler below.
        if (HasCreatedAnyBudget)
        {
            smartMoneyOnboardingModel.SetHasSeenTransactionsPrimerPage();
        }
        else
        {
            await budgetsModel.CreateBudgetAsync(System.Threading.CancellationToken.None);
        }
    }

    public void Dispose()
    {
        budgetsModel.PropertyChanged -= OnBudgetsModelPropertyChanged;
        smartMoneyOnboardingModel.PropertyChanged -= OnSmartMoneyOnboardingModelPropertyChanged;
    }

    private void OnBudgetsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetsModel.HasCreatedAnyBudget))
        {
            OnPropertyChanged(nameof(CtaButtonText));
            OnPropertyChanged(nameof(HasCreatedAnyBudget));
        }
    }

    private void OnSmartMoneyOnboardingModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Each onboarding property maps to its own re-raise, and other property names are ignored.
        if (e.PropertyName == nameof(ISmartMoneyOnboardingModel.ShouldShowTransactionPrimer))
        {
            OnPropertyChanged(nameof(ShouldShowTransactionPrimer));
        }
        else if (e.PropertyName == nameof(ISmartMoneyOnboardingModel.HasSeenTransactionsPrimerPage))
        {
            OnPropertyChanged(nameof(HasSeenTransactionsPrimerPage));
        }
    }
}
