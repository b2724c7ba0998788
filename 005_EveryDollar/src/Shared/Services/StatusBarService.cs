namespace EveryDollar.Shared.Services;

/// <summary>
/// Keeps the status bar colour and full-screen state the pages ask for; MAUI has no cross-platform
/// status bar API, so the platform host reads them from here.
/// </summary>
public class StatusBarService : IStatusBarService
{
    public Color StatusBarColor { get; private set; }
    public bool IsFullScreen { get; private set; }

    public void SetStatusBarColor(Color color) => StatusBarColor = color;

    public void SetStatusBarFullScreen(bool isFullScreen) => IsFullScreen = isFullScreen;
}
