/*
 * Favorite budget items for the dashboard, with property-change and per-favorite update
 * notifications, disposable by its owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.UserDashboard.Events;

namespace EveryDollar.Domains.UserDashboard.Models;

public interface IFavoritesDashboardModel : INotifyPropertyChanged, IDisposable
{
    IList<IBudgetItemModel> Favorites { get; }
    event EventHandler<FavoriteUpdatedEventArgs> FavoriteUpdated;
}
