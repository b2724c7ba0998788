/*
 * Decides which onboarding primers to show from two local seen flags and from the state of the
 * modules model, the transactions model and the budget adapter. The constructor subscribes to
 * their change and budget-created events and forwards them as change notices for the derived
 * ShouldShow flags, so bound views refresh when a source changes. Dispose removes the same three
 * handlers; until it runs, the source objects hold references to this model through them.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Shared.Budget;

namespace EveryDollar.Domains.SmartMoney.Models;

public sealed class SmartMoneyOnboardingModel : ObservableObject, ISmartMoneyOnboardingModel
{
    private readonly IModulesModel modulesModel;
    private readonly ITransactionsModel transactionsModel;
    private readonly ISmartMoneyBudgetDomainAdapter smartMoneyBudgetDomainAdapter;

    private bool hasSeenGuidesPrimerPage;
    private bool hasSeenTransactionsPrimerPage;

    public SmartMoneyOnboardingModel(
        IModulesModel modulesModel,
        ITransactionsModel transactionsModel,
        ISmartMoneyBudgetDomainAdapter smartMoneyBudgetDomainAdapter)
    {
        this.modulesModel = modulesModel;
        this.transactionsModel = transactionsModel;
        this.smartMoneyBudgetDomainAdapter = smartMoneyBudgetDomainAdapter;

        this.modulesModel.PropertyChanged += this.OnModulesModelPropertyChanged;
        this.transactionsModel.PropertyChanged += this.OnTransactionsModelPropertyChanged;
        this.smartMoneyBudgetDomainAdapter.BudgetCreated += this.OnBudgetCreated;
    }

    public bool HasSeenGuidesPrimerPage
    {
        get => this.hasSeenGuidesPrimerPage;
        set => this.SetProperty(ref this.hasSeenGuidesPrimerPage, value);
    }

    public bool HasSeenTransactionsPrimerPage
    {
        get => this.hasSeenTransactionsPrimerPage;
        private set => this.SetProperty(ref this.hasSeenTransactionsPrimerPage, value);
    }

    /// <summary>
    /// True only while the guides primer is unseen and no module has been started.
    /// </summary>
    public bool ShouldShowGuidesPrimer => !this.HasSeenGuidesPrimerPage && !this.modulesModel.IsStarted;

    public bool ShouldShowBudgetPrimer =>
        !this.smartMoneyBudgetDomainAdapter.HasCreatedAnyBudget;

    /// <summary>
    /// Shown when the primer is unseen and either no transactions exist or no budget has been
    /// created: unseen with 3 transactions and a budget gives false, while 0 transactions gives
    /// true.
    /// </summary>
    public bool ShouldShowTransactionPrimer =>
        !this.HasSeenTransactionsPrimerPage &&
        (this.transactionsModel.Transactions.Count == 0 || !this.smartMoneyBudgetDomainAdapter.HasCreatedAnyBudget);

    /// <summary>
    /// This is the only way to change the flag, and nothing in this class sets it back to false.
    /// </summary>
    public void SetHasSeenTransactionsPrimerPage() => this.HasSeenTransactionsPrimerPage = true;

    public void Dispose()
    {
        this.modulesModel.PropertyChanged -= this.OnModulesModelPropertyChanged;
        this.transactionsModel.PropertyChanged -= this.OnTransactionsModelPropertyChanged;
        this.smartMoneyBudgetDomainAdapter.BudgetCreated -= this.OnBudgetCreated;
    }

    private void OnModulesModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only an IsStarted change affects a derived flag here; other modules model properties are
        // ignored.
        if (e.PropertyName == nameof(this.modulesModel.IsStarted))
        {
            this.OnPropertyChanged(nameof(this.ShouldShowGuidesPrimer));
        }
    }

    private void OnBudgetCreated(object? sender, EventArgs e)
    {
        this.OnPropertyChanged(nameof(this.ShouldShowBudgetPrimer));
        this.OnPropertyChanged(nameof(this.ShouldShowTransactionPrimer));
    }

    private void OnTransactionsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a notice naming the Transactions property triggers a refresh of the transaction
        // primer flag.
        if (e.PropertyName == nameof(this.transactionsModel.Transactions))
        {
            this.OnPropertyChanged(nameof(this.ShouldShowTransactionPrimer));
        }
    }
}
