// Stand-in for CommunityToolkit.Maui's Toast (not served): a short message; shown, it is kept as
// the last toast shown, as the toast a device would display.
namespace CommunityToolkit.Maui.Alerts;

public class Toast
{
    public string Text { get; private init; } = string.Empty;

    public static Toast? Last { get; private set; }

    public static Toast Make(string message) => new() { Text = message };

    public Task Show(CancellationToken token = default)
    {
        Last = this;
        return Task.CompletedTask;
    }
}
