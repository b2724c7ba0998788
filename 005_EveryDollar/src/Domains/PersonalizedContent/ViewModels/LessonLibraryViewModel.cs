/*
 * Presents lesson units from a shared model, split into completed and incomplete lists with
 * bracketed counts, and picks the action for closing or finishing a unit. The constructor
 * subscribes to the model's PropertyChanged. A change to Units is relayed as change notices for
 * all four derived properties, and Dispose removes that subscription. LoadAsync asks the model to
 * load and logs any exception instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.PersonalizedContent.Models;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.SmartMoney;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.PersonalizedContent.ViewModels
{
  public sealed class LessonLibraryViewModel : ObservableObject, IDisposable, ILessonLibraryViewModel
  {
    private readonly ILessonLibraryModel lessonLibraryModel;
    private readonly INavigationService navigationService;
    private readonly IPersonalizedContentSmartMoneyDomainAdapter personalizedContentSmartMoneyDomainAdapter;

    public LessonLibraryViewModel(
      ILessonLibraryModel lessonLibraryModel,
      INavigationService navigationService,
      IPersonalizedContentSmartMoneyDomainAdapter personalizedContentSmartMoneyDomainAdapter)
    {
      this.lessonLibraryModel = lessonLibraryModel;
      this.lessonLibraryModel.PropertyChanged += OnLessonLibraryModelChanged;
      this.navigationService = navigationService;
      this.personalizedContentSmartMoneyDomainAdapter = personalizedContentSmartMoneyDomainAdapter;
    }

    /// <summary>
    /// Both filters run again on every read and nothing is cached. The count properties therefore
    /// enumerate the model's Units again each time they are read.
    /// </summary>
    public IEnumerable<ILessonLibraryRecord> CompletedUnits =>
      this.lessonLibraryModel.Units.Where(unit => unit.IsCompleted);

    public IEnumerable<ILessonLibraryRecord> IncompleteUnits =>
      this.lessonLibraryModel.Units.Where(unit => !unit.IsCompleted);

    /// <summary>
    /// The count is wrapped in brackets for display. Three completed units give "(3)", and none
    /// gives "(0)".
    /// </summary>
    public string CompletedUnitsCount => $"({CompletedUnits.Count()})";

    public string IncompleteUnitsCount => $"({IncompleteUnits.Count()})";

    public void Dispose()
    {
      // The model is a singleton and this view model is transient. Without this unsubscribe, the
      // model's event would keep every disposed view model alive and keep raising its notices.
      this.lessonLibraryModel.PropertyChanged -= OnLessonLibraryModelChanged;
    }

    public Func<Task> GetCloseOrCompleteActionForUnit(string unitSlug)
    {
      // The method returns a delegate and does not run it. Only the slug "debt-payoff-secrets"
      // maps to the opt-in check. Any other slug, null included, maps to plain back navigation.
      return unitSlug switch
      {
        "debt-payoff-secrets" => this.GoToSmartMoneyOptInOrBackAsync,
        _ => this.NavigateBackAsync
      };
    }

    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
      try
      {
        await this.lessonLibraryModel.LoadAsync(cancellationToken);
      }
      catch (Exception exception)
      {
        // Every exception, cancellation included, is logged and swallowed here, so a caller's
        // await always completes normally even when loading fails.
        exception.LogException();
      }
    }

    private async Task GoToSmartMoneyOptInOrBackAsync()
    {
      // If the adapter reports the user is ready, navigation goes to the adapter's opt-in page
      // URI. Otherwise it goes back, just like the default action.
      if (await this.personalizedContentSmartMoneyDomainAdapter.IsReadyForSmartMoneyOptInAsync())
        await this.navigationService.GoToAsync(personalizedContentSmartMoneyDomainAdapter.SmartMoneyOptInPageUri,
          animate: true);
      else
        await this.NavigateBackAsync();
    }

    private Task NavigateBackAsync()
    {
      // This passes the relative route ".." to the navigation service with animation.
      return this.navigationService.GoToAsync("..", animate: true);
    }

    private void OnLessonLibraryModelChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only a change to Units triggers the notices, and notices for any other model property are
      // ignored.
      if (e.PropertyName == nameof(this.lessonLibraryModel.Units))
      {
        OnPropertyChanged(nameof(this.CompletedUnits));
        OnPropertyChanged(nameof(this.CompletedUnitsCount));
        OnPropertyChanged(nameof(this.IncompleteUnits));
        OnPropertyChanged(nameof(this.IncompleteUnitsCount));
      }
    }
  }
}
