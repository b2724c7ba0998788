using EveryDollar;
using EveryDollar.Common;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server.Areas.IdentityProvider;
using Xunit;

// One app per process (the tests share it and its server), so the test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Shared;

/// <summary>
/// The app as its own start builds it (MauiProgram.CreateMauiApp) over the server stand-in: all its
/// HTTP traffic ends in the loopback handler. One app per process (UseExceptionLogger); each instance
/// rebuilds its services as the app does (Startup.RebuildServiceProvider) and signs in through the
/// app's own sign-in as a new account, so it starts free and empty. Linked into the test projects
/// that work the app this way.
/// </summary>
public sealed partial class AppOverServer : IAsyncDisposable
{
    private static readonly Lazy<Task<WebApplication>> Started = new(async () =>
    {
        var server = await global::Server.Program.StartAsync();
        var main = new Host.HostDispatcher(TextWriter.Null);
        DispatcherProvider.SetCurrent(main);
        Host.DeviceFeatures.Install(Directory.CreateTempSubdirectory("app-tests").FullName, main, TextWriter.Null);
        MauiProgram.CreateHttpMessageHandler = () => new global::Server.LoopbackHandler(new Uri(server.Urls.First()));
        // The app's window, as the phone opens it: the app's main-thread scheduler is its dispatcher.
        await main.Run(() => Task.FromResult(MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>().CreateWindow(null)));
        return server;
    });

    public WebApplication Server { get; private init; }

    public Account Account { get; private init; }

    public IServiceProvider Services => Startup.ServiceProvider;

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>A view model as the container builds it.</summary>
    public T Create<T>() => ActivatorUtilities.CreateInstance<T>(Services);

    public static async Task<AppOverServer> StartAsync()
    {
        var server = await Started.Value;
        Startup.RebuildServiceProvider();
        var email = $"pat-{Guid.NewGuid():N}@example.com";
        var account = server.Services.GetRequiredService<AccountStore>().SignUp(email, "secret-1", "Pat", "Doe")!;
        // The host's browser sign-in (Host.WebSignIn), answering the sign-in page with this account.
        Host.DeviceFeatures.Set(typeof(WebAuthenticator), new Host.WebSignIn(
            new Uri(server.Urls.First()), question => Task.FromResult(question.EndsWith("Email:") ? email : "secret-1")));
        Assert.True(await Startup.ServiceProvider.GetRequiredService<IAuthService>().LoginAsync());
        return new AppOverServer { Server = server, Account = account };
    }

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}
