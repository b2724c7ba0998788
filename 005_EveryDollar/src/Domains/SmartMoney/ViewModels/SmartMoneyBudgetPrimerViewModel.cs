/*
 * Tells the view whether to show the budget primer, reading the flag from the onboarding model on
 * each get, and lets it create a budget through the budgets model. Both models are watched: a
 * change to the budgets model's HasCreatedAnyBudget or to the onboarding model's own flag
 * re-raises ShouldShowBudgetPrimer. Dispose removes both handlers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
    public sealed class SmartMoneyBudgetPrimerViewModel : ObservableObject, IDisposable
    {
        private readonly IBudgetsModel budgetsModel;
        private readonly ISmartMoneyOnboardingModel smartMoneyOnboardingModel;

        public SmartMoneyBudgetPrimerViewModel(IBudgetsModel budgetsModel, ISmartMoneyOnboardingModel smartMoneyOnboardingModel)
        {
            this.smartMoneyOnboardingModel = smartMoneyOnboardingModel;
            this.budgetsModel = budgetsModel;
            this.budgetsModel.PropertyChanged += OnBudgetsModelPropertyChanged;
            this.smartMoneyOnboardingModel.PropertyChanged += OnSmartMoneyOnboardingModelPropertyChanged;
        }

        public bool ShouldShowBudgetPrimer => smartMoneyOnboardingModel.ShouldShowBudgetPrimer;

        /// <summary>
        /// The caller's cancellation token is passed through, and failures propagate.
        /// </summary>
        public async Task CreateBudgetAsync(CancellationToken cancellationToken)
        {
            await budgetsModel.CreateBudgetAsync(cancellationToken);
        }

        private void OnBudgetsModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The value still comes only from the onboarding model; this event just prompts the
            // view to read it again, for example after a budget is created.
            if(e.PropertyName == nameof(IBudgetsModel.HasCreatedAnyBudget))
            {
                OnPropertyChanged(nameof(ShouldShowBudgetPrimer));
            }
        }

        private void OnSmartMoneyOnboardingModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(ISmartMoneyOnboardingModel.ShouldShowBudgetPrimer))
            {
                OnPropertyChanged(nameof(ShouldShowBudgetPrimer));
            }
        }

        public void Dispose()
        {
            budgetsModel.PropertyChanged -= OnBudgetsModelPropertyChanged;
            smartMoneyOnboardingModel.PropertyChanged -= OnSmartMoneyOnboardingModelPropertyChanged;
        }
    }
}
