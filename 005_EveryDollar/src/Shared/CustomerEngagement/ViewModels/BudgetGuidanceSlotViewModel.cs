/*
 * Exposes the first budget guidance card from the content card model as a tappable, dismissable
 * card for bindings. Every property and logging call looks the card up again from the model, so
 * nothing is cached. When the model reports that its content cards changed, every derived property
 * is re-announced so bindings read it again. Dispose detaches the model subscription taken in the
 * constructor.
 */
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;

namespace EveryDollar.Shared.CustomerEngagement.ViewModels;

public sealed class BudgetGuidanceSlotViewModel : ObservableObject, ITappableCardViewModel, IContentCardViewModel, IDisposable
{
    private readonly IContentCardsModel contentCardsModel;

    public BudgetGuidanceSlotViewModel(IContentCardsModel contentCardsModel)
    {
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += OnContentCardsChanged;
    }

    /// <summary>
    /// With no guidance cards this is null, and the pass-through properties below fall back to
    /// empty strings, false, or a fresh empty dictionary.
    /// </summary>
    public IContentCard? BudgetGuidanceCard => this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault();

    #region ITappableCardViewModel

    public string ClickUrl => this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.ClickUrl ?? string.Empty;

    public string Id => this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.Id ?? string.Empty;

    public bool OpenUrlInInsideApp => this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.OpenUrlInInsideApp ?? false;

    #endregion

    #region IContentCardViewModel

    public bool IsDismissable => this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.IsDismissable ?? false;

    public IDictionary<string, string> Extras => this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.Extras ?? new Dictionary<string, string>();

    public void LogClick()
    {
        this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.LogClick();
    }

    public void LogDismissed()
    {
        // Unlike the ad slot, dismissals of a guidance card are reported to the card.
        this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.LogDismissed();
    }

    public void LogImpression()
    {
        this.contentCardsModel.BudgetGuidanceCards.FirstOrDefault()?.LogImpression();
    }

    #endregion

    public void Dispose()
    {
        this.contentCardsModel.PropertyChanged -= OnContentCardsChanged;
    }

    private void OnContentCardsChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The filter is on the whole card collection rather than on one card property, because the
        // slot always shows whichever card comes first.
        if (e.PropertyName == nameof(IContentCardsModel.ContentCards))
        {
            this.OnPropertyChanged(nameof(this.BudgetGuidanceCard));
            this.OnPropertyChanged(nameof(this.ClickUrl));
            this.OnPropertyChanged(nameof(this.Id));
            // IsDismissable and Extras are re-announced as well, so bindings to them follow the
            // cards when they change.
            this.OnPropertyChanged(nameof(this.OpenUrlInInsideApp));
            this.OnPropertyChanged(nameof(this.IsDismissable));
            this.OnPropertyChanged(nameof(this.Extras));
        }
    }
}
