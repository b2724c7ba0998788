/*
 * Debug page with two button handlers: one pushes a content feed page, the other asks the
 * registered content cards model to refresh.
 */
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Domains.Profile.Pages;

namespace EveryDollar.DebugMenu;

public partial class BrazeDebugPage : ContentPage
{
    public BrazeDebugPage()
    {
        InitializeComponent();
    }

    private async void ShowContentFeed(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new ContentFeedPage());
    }

    private void RequestContentCardsRefresh(object sender, EventArgs e)
    {
        // GetRequiredService throws if no IContentCardsModel is registered, so
        // Startup.ServiceProvider must be built before this handler runs.
        var contentCardsModel = Startup.ServiceProvider.GetRequiredService<IContentCardsModel>();
        contentCardsModel.RefreshContentCards();
    }
}
