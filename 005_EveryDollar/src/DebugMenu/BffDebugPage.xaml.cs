/*
 * Click handlers call the client to check or clear the permissions cache and write the returned
 * status code plus a success or failure phrase into one label.
 */
using Lorrivik.SelsaRa.MobileBff.Client;
using Microsoft.CorrelationVector;
using System.Threading;

namespace EveryDollar.DebugMenu;

public partial class BffDebugPage 
{
    private readonly IBffClient bffClient;

    public BffDebugPage(IBffClient bffClient)
    {
        this.bffClient = bffClient;

        InitializeComponent();
    }

    private async void OnCheckCacheStatusClicked(object sender, EventArgs e)
    {
        // Each call starts a new correlation vector and passes no cancellation token, so a request
        // cannot be cancelled once it starts.
        BffServiceResult result = await this.bffClient.CheckPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);

        this.CacheLabel.Text =
            $"{result.StatusCode}" +
            $"{(result.IsSuccessful ? " - Cache Permission Okay, Premium User" : " - Permission Denied, Still Free User")}";
        // Only the check reveals the container; clearing updates the label but leaves visibility
        // unchanged.
        this.BffContainer.IsVisible = true;
    }

    private async void OnClearCacheClicked(object sender, EventArgs e)
    {
        BffServiceResult result = await this.bffClient.ClearPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);

        this.CacheLabel.Text =
            $"{result.StatusCode}" +
            $"{(result.IsSuccessful ? " - Cache Cleared. Check again!" : " - Fails clearing permissions Cache")}";
    }
}
