/*
 * Plays a video whose title, URI and asset id arrive as Shell navigation query parameters, and
 * reports tracking events as playback opens, nears its end, fails or is left. Playback ending,
 * failing or the close command all return to the previous page. Position updates are compared
 * against 95% of the duration; once that point is passed, completion events are tracked, the view
 * model saves the asset as completed, and the position handler is detached. Leaving the page
 * tracks an exit event and then stops and disposes the player.
 */
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Profile.ViewModels;
using EveryDollar.Events;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Core;

namespace EveryDollar.Domains.Profile.Pages.Learn;

[QueryProperty(nameof(VideoTitle), "VideoTitle")]
[QueryProperty(nameof(VideoUri), "VideoUri")]
[QueryProperty(nameof(AssetId), "AssetId")]
public partial class LearnVideoPage
{
    private string? videoTitle;
    private string? videoUri;
    private string? assetId;

    public LearnVideoPage()
    {
        InitializeComponent();

        VideoPlayerRef.PositionChanged += OnPositionChangedAsync;
    }

    /// <summary>
    /// Filled from the "AssetId" query key; raising the change lets bindings refresh after
    /// navigation assigns it.
    /// </summary>
    public string? AssetId
    {
        get => assetId;
        set
        {
            assetId = value;
            OnPropertyChanged(nameof(AssetId));
        }
    }

    public string? VideoTitle
    {
        get => videoTitle;
        set
        {
            videoTitle = value;
            OnPropertyChanged(nameof(VideoTitle));
        }
    }

    public string? VideoUri
    {
        get => videoUri;
        set
        {
            videoUri = value;
            OnPropertyChanged(nameof(VideoUri));
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        // Runs before Stop and Dispose so the exit event reads position and duration from the
        // still-active player.
        TrackVideoPlaybackExited();

        VideoPlayerRef.Stop();
        VideoPlayerRef.Dispose();
    }

    [RelayCommand]
    private static async Task OnCloseTappedAsync()
    {
        await ReturnToPreviousPage();
    }

    private async void OnMediaEnded(object? sender, EventArgs e)
    {
        await ReturnToPreviousPage();
    }

    private async void OnMediaFailed(object? sender, MediaFailedEventArgs e)
    {
        TrackVideoPlaybackInterrupted(e);
        await ReturnToPreviousPage();
    }

    private void OnMediaOpened(object? sender, EventArgs e)
    {
        TrackVideoStarted();
    }

    private async void OnPositionChangedAsync(object? sender, MediaPositionChangedEventArgs e)
    {
        double currentPositionInSeconds = e.Position.TotalSeconds;
        double totalLengthInSeconds = GetVideoTotalLengthInSeconds();

        // Positions are truncated to whole seconds for tracking, so 190.7 seconds is reported as
        // 190.
        if (IsCompletedPositionReached(totalLengthInSeconds, currentPositionInSeconds))
        {
            await TrackVideoCompletedAsync((int)currentPositionInSeconds, (int)totalLengthInSeconds);
            // Detached after the awaited save, so later position updates no longer reach the
            // completion check.
            DisposePositionChangedHandler();
        }
    }

    private void DisposePositionChangedHandler()
    {
        VideoPlayerRef.PositionChanged -= OnPositionChangedAsync;
    }

    /// <summary>
    /// For a 200-second video the threshold is 190 seconds, so a position of 190.0 returns true. If
    /// the duration is still zero, the threshold is zero and any position counts as reached.
    /// </summary>
    private static bool IsCompletedPositionReached(double totalLengthInSeconds, double currentPositionInSeconds)
    {
        const double percentageThreshold = 0.95;
        double possibleCompletedPosition = percentageThreshold * totalLengthInSeconds;

        return currentPositionInSeconds >= possibleCompletedPosition;
    }

    private static async Task ReturnToPreviousPage()
    {
        // ".." pops one level off the Shell stack; the shared handler receives navigation errors
        // rather than letting them leave the async void event handlers.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync("..");
        });
    }

    /// <summary>
    /// Fires when media opens, so position is fixed at 0 while the length comes from the player's
    /// duration.
    /// </summary>
    private void TrackVideoStarted()
    {
        double totalLengthInSeconds = GetVideoTotalLengthInSeconds();

        new VideoContentStarted
        {
            AssetId = AssetId,
            Position = 0,
            Title = VideoTitle,
            TotalLength = (int)totalLengthInSeconds
        }.Track();

        new VideoPlaybackStarted
        {
            ContentAssetId = AssetId,
            Position = 0,
            TotalLength = (int)totalLengthInSeconds
        }.Track();
    }

    private async Task TrackVideoCompletedAsync(int currentPositionInSeconds, int totalLengthInSeconds)
    {
        new VideoContentCompleted
        {
            AssetId = AssetId,
            Position = currentPositionInSeconds,
            Title = VideoTitle,
            TotalLength = totalLengthInSeconds
        }.Track();

        new VideoPlaybackCompleted
        {
            ContentAssetId = AssetId,
            Position = currentPositionInSeconds,
            TotalLength = totalLengthInSeconds
        }.Track();

        // The view model is resolved from the app-wide service provider rather than from the
        // page's binding context.
        await Startup.ServiceProvider.GetRequiredService<LearnVideoPageViewModel>()
            .SaveCompletedVideoAsync(AssetId);
    }

    private void TrackVideoPlaybackExited()
    {
        double currentPositionInSeconds = GetVideoCurrentPositionInSeconds();
        double totalLengthInSeconds = GetVideoTotalLengthInSeconds();

        new VideoPlaybackExited
        {
            ContentAssetId = AssetId,
            Position = (int)currentPositionInSeconds,
            TotalLength = (int)totalLengthInSeconds
        }.Track();
    }

    private void TrackVideoPlaybackInterrupted(MediaFailedEventArgs e)
    {
        int currentPositionInSeconds = (int)GetVideoCurrentPositionInSeconds();
        int totalLengthInSeconds = (int)GetVideoTotalLengthInSeconds();

        new VideoPlaybackInterrupted
        {
            ContentAssetId = AssetId,
            Method = e.ErrorMessage,
            Position = currentPositionInSeconds,
            TotalLength = totalLengthInSeconds
        }.Track();
    }

    private double GetVideoTotalLengthInSeconds()
    {
        return VideoPlayerRef.Duration.TotalSeconds;
    }

    private double GetVideoCurrentPositionInSeconds()
    {
        return VideoPlayerRef.Position.TotalSeconds;
    }
}
