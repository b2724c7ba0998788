/*
 * Plays the current video prompt in VideoPlayerRef and moves to the next prompt when playback ends
 * or fails. Every media event handler checks IsDisposed first, so events that arrive after
 * disposal do nothing.
 */
using CommunityToolkit.Maui.Core.Primitives;
using EveryDollar.Domains.SmartMoney.Models.Prompts;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

/// <summary>
/// Modality that plays the video of a video prompt and moves on to the next prompt when it finishes.
/// </summary>
public sealed partial class VideoModality : ModalityBaseView<IVideoPromptModel>
{
    public VideoModality()
    {
        InitializeComponent();
    }

    private static void BypassSilentPlayback()
    {
    }

    protected override async Task SetupAsync()
    {
        // A null Prompt leaves the player with a null source.
        VideoPlayerRef.Source = Prompt?.VideoUri;
        await base.SetupAsync();
    }

    private async void OnMediaEnded(object sender, EventArgs e)
    {
        if (IsDisposed)
        {
            return;
        }

        // Only the ended path disconnects the player's handler before moving on. If no handler is
        // attached, nothing is disconnected.
        VideoPlayerRef.Handler?.DisconnectHandler();
        await GoToNextPromptAsync();
    }

    private void OnMediaOpened(object sender, EventArgs e)
    {
        if (IsDisposed)
        {
            return;
        }

        BypassSilentPlayback();
    }

    private async void OnMediaFailed(object sender, MediaFailedEventArgs mediaFailedEventArgs)
    {
        if (IsDisposed)
        {
            return;
        }

        // A playback failure moves on without disconnecting the handler, so the user is not stuck
        // on a video that cannot play.
        await GoToNextPromptAsync();
    }
}
