/*
 * Exposes the model's units to the view and decides what happens when a unit is closed or
 * completed. The constructor subscribes to the model's PropertyChanged event and Dispose
 * unsubscribes, so the model keeps a reference to this view model until Dispose is called.
 * LoadAsync passes straight through to the model, and the model's resulting Units change is
 * re-raised here as this class's own Units change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.PersonalizedContent.Models;
using EveryDollar.Shared.SmartMoney;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace EveryDollar.Shared.PersonalizedContent.ViewModels;

public sealed partial class PersonalizedContentComponentViewModel :
  ObservableObject, IDisposable, IPersonalizedContentComponentViewModel
{
  private readonly INavigationService navigationService;

  private readonly IPersonalizedContentModel personalizedContentModel;

  private readonly IPersonalizedContentSmartMoneyDomainAdapter
    personalizedContentSmartMoneyDomainAdapter;

  public PersonalizedContentComponentViewModel(
    INavigationService navigationService,
    IPersonalizedContentModel personalizedContentModel,
    IPersonalizedContentSmartMoneyDomainAdapter personalizedContentSmartMoneyDomainAdapter)
  {
    this.navigationService = navigationService;
    this.personalizedContentModel = personalizedContentModel;
    this.personalizedContentModel.PropertyChanged += this.OnPersonalizedContentModelChanged;
    this.personalizedContentSmartMoneyDomainAdapter = personalizedContentSmartMoneyDomainAdapter;
  }

  public IEnumerable<IUnitRecord> Units => this.personalizedContentModel.Units;

  public void Dispose()
  {
    this.personalizedContentModel.PropertyChanged -= this.OnPersonalizedContentModelChanged;
  }

  /// <summary>
  /// Only the "debt-payoff-secrets" unit gets the Smart Money readiness check, and every other slug
  /// navigates back.
  /// </summary>
  public Func<Task>? GetCloseOrCompleteActionForUnit(string unitSlug) =>
    unitSlug == "debt-payoff-secrets"
      ? this.GoToSmartMoneyOptInOrBackAsync
      : this.NavigateBackAsync;

  public async Task LoadAsync(CancellationToken cancellationToken = default)
  {
    await this.personalizedContentModel.LoadAsync(cancellationToken);
  }

  private async Task GoToSmartMoneyOptInOrBackAsync()
  {
    // When the adapter reports that the user is not ready, the user is sent back instead of to the
    // opt-in page.
    var isReady =
      await this.personalizedContentSmartMoneyDomainAdapter.IsReadyForSmartMoneyOptInAsync();
    if (isReady)
    {
      await this.navigationService.GoToAsync(
        this.personalizedContentSmartMoneyDomainAdapter.SmartMoneyOptInPageUri,
        true);
    }
    else
    {
      await this.NavigateBackAsync();
    }
  }

  private Task NavigateBackAsync()
  {
    // Passes the relative route ".." to the navigation service to go up one level.
    return this.navigationService.GoToAsync(
      "..",
      true);
  }

  private void OnPersonalizedContentModelChanged(
    object? sender,
    PropertyChangedEventArgs e)
  {
    // Other property names are ignored, and only Units is re-raised so that bindings on this view
    // model refresh.
    if (e.PropertyName == nameof(IPersonalizedContentModel.Units))
    {
      this.OnPropertyChanged(nameof(this.Units));
    }
  }
}
