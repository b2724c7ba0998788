using Lorrivik.DesignSystem.Mobile;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;
using Lorrivik.Logging.Loggers.Mobile;
using System.Collections.Concurrent;
using System.Reflection;

namespace Design.Tests;

/// <summary>
/// The app as these tests start it: a MAUI app with the design system and the mobile logger
/// (user id, anonymous id and super properties) writing into a transport that keeps each entry.
/// LorrivikLogger.Initialize runs once per process, so every test shares this one app.
/// </summary>
internal static class TestApp
{
    public static readonly RecordingTransport Transport = new();
    public static readonly MauiApp App;

    static TestApp()
    {
        DispatcherProvider.SetCurrent(new ImmediateDispatcherProvider());
        // MAUI's own setter for the connectivity implementation is internal.
        typeof(Connectivity).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, new object[] { new WifiConnectivity() });

        var builder = MauiApp.CreateBuilder();
        builder.AddLorrivikDesignSystem();
        builder.UseLorrivikLogger(logger => logger
            .WithUserIdProvider(() => "user-9")
            .WithAnonymousIdProvider(() => "anon-123")
            .WithSuperProperties(_ => new (string, Func<object>)[] { ("app_version", () => "8.1.0") })
            .WithAutomaticCrashEvents(false)
            .WithTransport(Transport, LogPipeline.Analytics));
        App = builder.Build();
    }

    public static void Start() { }
}

internal sealed class RecordingTransport : LogTransport
{
    public ConcurrentQueue<AnalyticsLogEntry> Entries { get; } = new();

    protected override void Handle(LogEntry log)
    {
        if (log is AnalyticsLogEntry entry)
            Entries.Enqueue(entry);
    }
}

/// <summary>
/// Runs everything at once on the calling thread: there is no UI thread here.
/// </summary>
internal sealed class ImmediateDispatcherProvider : IDispatcherProvider, IDispatcher
{
    public IDispatcher GetForCurrentThread() => this;
    public bool IsDispatchRequired => false;
    public bool Dispatch(Action action) { action(); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
    public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
}

internal sealed class WifiConnectivity : IConnectivity
{
    public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
    public NetworkAccess NetworkAccess => NetworkAccess.Internet;
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}
