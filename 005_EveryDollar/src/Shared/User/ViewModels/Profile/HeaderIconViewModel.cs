/*
 * Mirrors whether the content cards model has unread cards as HasNotifications, forwarding that
 * one property change and ignoring every other.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.CustomerEngagement;
using System.ComponentModel;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels.Profile;

public class HeaderIconViewModel : ObservableObject, IDisposable
{
    private readonly IContentCardsModel contentCardsModel;

    public HeaderIconViewModel(IContentCardsModel contentCardsModel)
    {
        this.contentCardsModel = contentCardsModel;
        this.contentCardsModel.PropertyChanged += this.OnContentCardsChanged;
    }

    /// <summary>
    /// Read live from the model on each access, so there is no copy to go stale.
    /// </summary>
    public bool HasNotifications => this.contentCardsModel.HasUnreadContentCards;

    private void OnContentCardsChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.contentCardsModel.HasUnreadContentCards))
        {
            this.OnPropertyChanged(nameof(this.HasNotifications));
        }
    }
    
    public void Dispose()
    {
        // Call when the view is done: the model's event holds a reference to this view model until
        // the handler is removed.
        this.contentCardsModel.PropertyChanged -= this.OnContentCardsChanged;
        GC.SuppressFinalize(this);
    }
}
