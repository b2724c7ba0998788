/*
 * Shell view model that derives tab bar and badge state from the accounts, features, content
 * cards, budgets and onboarding models. The constructor subscribes to PropertyChanged on the
 * accounts, features and content-card models. Each handler maps a source property change to a
 * change notification for the derived property bound to the view. Dispose removes those same three
 * handlers.
 */
using System;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Accounts;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Onboarding.Models;

namespace EveryDollar.Shared.ViewModels;

public class ShellViewModel : ObservableObject, IDisposable
{
    private readonly IAccountsModel _accountsModel;
    private readonly IAppFeatures _appFeatures;
    private readonly IContentCardsModel _contentCardsModel;
    private readonly IBudgetsModel _budgetsModel;
    private readonly IOnboardingModel _onboardingModel;

    public ShellViewModel(IAccountsModel accountsModel, // Needed to listen for property changes in the model to know when to update the nav bar.
        IAppFeatures appFeatures, // Needed to listen for property changes in the model to know when to update the nav bar.
        IContentCardsModel contentCardsModel, // Needed to listen for property changes in the model to know when to update the nav bar.
        IBudgetsModel budgetsModel, // Needed for Tab Bar Variant
        IOnboardingModel onboardingModel) // Needed for Tab Bar Variant
    {
        _accountsModel = accountsModel;
        _appFeatures = appFeatures;
        _contentCardsModel = contentCardsModel;
        _budgetsModel = budgetsModel;
        _onboardingModel = onboardingModel;
        _accountsModel.PropertyChanged += OnAccountsModelChanged;
        _appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        _contentCardsModel.PropertyChanged += OnHasUnreadContentCardsPropertyChanged;
    }
    
    /// <summary>
    /// Distress count as text for a badge: 3 gives "3", and 0 gives an empty string.
    /// </summary>
    public string HasAccountsInDistress => _accountsModel.AccountsInDistress != 0
        ? _accountsModel.AccountsInDistress.ToString()
        : string.Empty;

    public bool ShowPremiumTags => _appFeatures.IsPremiumTagsEnabled;

    public bool HasNotifications => _contentCardsModel.HasUnreadContentCards;

    public bool IsSmartMoneyEnabled => _appFeatures.IsSmartMoneyEnabled;

    /// <summary>
    /// No handler raises a change for TabBarVariant, and the budgets and onboarding models are not
    /// subscribed, so bound views see a new value only when they read it again.
    /// </summary>
    public TabBarVariant TabBarVariant
    {
        get
        {
            if (_appFeatures.IsSmartMoneyEnabled || _appFeatures.IsDashboardEnabled)
            {
                return TabBarVariant.Dashboard;
            }

            if (_budgetsModel.HasCreatedAnyBudget || _onboardingModel.HasPreviouslyShownOnboarding)
            {
                return TabBarVariant.Default;
            }

            // Reached when neither smart money nor the dashboard is on and the user has no budget
            // and was never shown onboarding. The getter itself calls SetIsDashboardEnabled(true)
            // before returning Dashboard, so reading it has a side effect.
            _appFeatures.SetIsDashboardEnabled(true);
            return TabBarVariant.Dashboard;
        }
    }

    /// <summary>
    /// True only when suggestions are enabled and the one-tap modal is unseen; once
    /// HasSeenOneTapModal becomes true, it reads false.
    /// </summary>
    public bool ShowTransactionsBadge => _appFeatures is
        {
            AreTransactionSuggestionsEnabled: true, HasSeenOneTapModal: false
        };

    public bool BudgetVirtualListViewEnabled => _appFeatures.BudgetVirtualListViewEnabled;

    public void Dispose()
    {
        _accountsModel.PropertyChanged -= OnAccountsModelChanged;
        _appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;
        _contentCardsModel.PropertyChanged -= OnHasUnreadContentCardsPropertyChanged;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only premium tags and the two badge inputs are forwarded; changes to IsSmartMoneyEnabled or
    /// BudgetVirtualListViewEnabled raise no notification here.
    /// </summary>
    private void OnAppFeaturesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsPremiumTagsEnabled))
        {
            OnPropertyChanged(nameof(ShowPremiumTags));
            return;
        }

        if (e.PropertyName == nameof(IAppFeatures.HasSeenOneTapModal))
        {
            OnPropertyChanged(nameof(ShowTransactionsBadge));
            return;
        }

        if (e.PropertyName == nameof(IAppFeatures.AreTransactionSuggestionsEnabled))
        {
            OnPropertyChanged(nameof(ShowTransactionsBadge));
        }
    }

    private void OnHasUnreadContentCardsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IContentCardsModel.HasUnreadContentCards))
        {
            OnPropertyChanged(nameof(HasNotifications));
        }
    }

    private void OnAccountsModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAccountsModel.AccountsInDistress))
        {
            OnPropertyChanged(nameof(HasAccountsInDistress));
        }
    }
}
