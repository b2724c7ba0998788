/*
 * Shows the dashboard's budget favorites as tiles, taking its view model from the app's service
 * provider. It sends a tracking event when a tile is tapped, through a command, and another when
 * the list stops scrolling.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.UserDashboard.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Syncfusion.Maui.ListView;

namespace EveryDollar.Domains.UserDashboard.Views.BudgetFavorites;

public sealed partial class BudgetFavoritesTileListView : Grid
{
    public BudgetFavoritesTileListView()
    {
        // Set before InitializeComponent so the command already exists while the markup loads,
        // since the property raises no change notice.
        OnTileTappedCommand = new RelayCommand(OnTileTapped);
        InitializeComponent();
        BindingContext = Startup.ServiceProvider.GetRequiredService<BudgetFavoritesTileListViewModel>();
    }

    public IRelayCommand OnTileTappedCommand { get; }

    private void OnEmptyFavoritesTapped(object? sender, EventArgs e)
    {
    }

    private static void OnTileTapped()
    {
        Lorrivik.Logging.Core.LoggingExtensions.Track(new ElementTapped
            { Screen = "Dashboard", Element = "FavoriteTile" });
    }

    private void OnScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
    {
        // Tracking only the Idle state sends one event each time a scroll comes to rest, rather
        // than one for every state change.
        if (e.ScrollState == ListViewScrollState.Idle)
            Lorrivik.Logging.Core.LoggingExtensions.Track(new ElementSwiped { Screen = "Dashboard", Element = "FavoriteTileList" });
    }
}
