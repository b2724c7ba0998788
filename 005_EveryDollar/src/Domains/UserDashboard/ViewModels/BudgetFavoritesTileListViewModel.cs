/*
 * Exposes the dashboard's favorite tiles by mapping the favorites model's items into tile view
 * models. It turns model and app-feature changes into property-change notifications. Favorites is
 * rebuilt from the model on every read, using the current whole-number setting to choose cent or
 * whole-dollar formatting. The constructor subscribes to three sources, and Dispose removes the
 * same three handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.UserDashboard.Events;
using EveryDollar.Domains.UserDashboard.Extensions;
using EveryDollar.Domains.UserDashboard.Models;

namespace EveryDollar.Domains.UserDashboard.ViewModels;

public class BudgetFavoritesTileListViewModel : ObservableObject, IDisposable
{
    private readonly IAppFeatures appFeatures;
    private readonly IFavoritesDashboardModel favoritesDashboardModel;

    public BudgetFavoritesTileListViewModel(IAppFeatures appFeatures, IFavoritesDashboardModel favoritesDashboardModel)
    {
        this.appFeatures = appFeatures;
        this.favoritesDashboardModel = favoritesDashboardModel;

        this.appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        this.favoritesDashboardModel.PropertyChanged += OnFavoritesDashboardModelPropertyChanged;
        this.favoritesDashboardModel.FavoriteUpdated += OnFavoriteUpdated;
    }

    /// <summary>
    /// Each read creates new tile objects, so object identity is not kept between reads.
    /// </summary>
    public IList<DashboardFavoriteViewModel> Favorites =>
        favoritesDashboardModel.Favorites.Select(f => f.ToDashboardFavoriteViewModel(CurrencyConverterMode)).ToList();

    /// <summary>
    /// True when the model holds at least one favorite; zero items gives false.
    /// </summary>
    public bool HasFavorites => favoritesDashboardModel.Favorites.Count > 0;

    public CurrencyConverterMode CurrencyConverterMode => appFeatures.IsWholeNumbersEnabled
        ? CurrencyConverterMode.WholeDollar
        : CurrencyConverterMode.Standard;

    public void Dispose()
    {
        appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;
        favoritesDashboardModel.PropertyChanged -= OnFavoritesDashboardModelPropertyChanged;
        favoritesDashboardModel.FavoriteUpdated -= OnFavoriteUpdated;

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Finds tiles that have the updated item's Id, copies fresh display values into them and
    /// raises Favorites once per match so bindings read it again.
    /// </summary>
    private void OnFavoriteUpdated(object? sender, FavoriteUpdatedEventArgs e)
    {
        // Update one of the existing DashboardFavoriteViewModels with the new data
        foreach (DashboardFavoriteViewModel favorite in Favorites)
        {
            if (favorite.Id == e.Updated.Id)
            {
                UpdateFavorite(e.Updated, favorite);
                OnPropertyChanged(nameof(Favorites));
            }
        }
    }

    private void OnFavoritesDashboardModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A replaced favorites list can change both the tiles and whether any tiles exist.
        if (e.PropertyName == nameof(favoritesDashboardModel.Favorites))
        {
            OnPropertyChanged(nameof(Favorites));
            OnPropertyChanged(nameof(HasFavorites));
        }
    }

    private void OnAppFeaturesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Toggling whole numbers changes the formatting of every amount, so Favorites is raised
        // alongside CurrencyConverterMode.
        if (e.PropertyName == nameof(appFeatures.IsWholeNumbersEnabled))
        {
            OnPropertyChanged(nameof(CurrencyConverterMode));
            OnPropertyChanged(nameof(Favorites));
        }
    }

    private void UpdateFavorite(Budget.Models.BudgetItems.IBudgetItemModel updated, DashboardFavoriteViewModel favorite)
    {
        // Builds a throwaway tile with the current mode and copies its display fields. Id is left
        // unchanged because it is init-only.
        DashboardFavoriteViewModel updatedFavorite = updated.ToDashboardFavoriteViewModel(CurrencyConverterMode);
        favorite.Label = updatedFavorite.Label;
        favorite.SpentAmountProgress = updatedFavorite.SpentAmountProgress;
        favorite.RemainingAmountFormatted = updatedFavorite.RemainingAmountFormatted;
        favorite.ProgressColor = updatedFavorite.ProgressColor;
    }
}
