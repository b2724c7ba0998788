using EveryDollar;
using EveryDollar.Common;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server.Areas.IdentityProvider;

// One app per process (the tests share it and its server), so the test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Profile.Tests;

/// <summary>
/// The app as its own start builds it (MauiProgram.CreateMauiApp) over the server stand-in, as
/// tests/Transactions.Tests/AppOverServer.cs does: each instance rebuilds the app's services
/// (Startup.RebuildServiceProvider) and signs in through the app's own sign-in as a new account.
/// </summary>
public sealed class ProfileApp : IAsyncDisposable
{
    private static readonly Lazy<Task<WebApplication>> Started = new(async () =>
    {
        var server = await global::Server.Program.StartAsync();
        var main = new Host.HostDispatcher(TextWriter.Null);
        DispatcherProvider.SetCurrent(main);
        Host.DeviceFeatures.Install(Directory.CreateTempSubdirectory("profile-tests").FullName, main, TextWriter.Null);
        MauiProgram.CreateHttpMessageHandler = () => new global::Server.LoopbackHandler(new Uri(server.Urls.First()));
        await main.Run(() => Task.FromResult(MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>().CreateWindow(null)));
        return server;
    });

    private ProfileApp(WebApplication server, Account account)
    {
        Server = server;
        Account = account;
    }

    public WebApplication Server { get; }

    public Account Account { get; }

    public IServiceProvider Services => Startup.ServiceProvider;

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>A view model as the container builds it.</summary>
    public T Create<T>() => ActivatorUtilities.CreateInstance<T>(Services);

    public static async Task<ProfileApp> StartAsync()
    {
        var server = await Started.Value;
        Startup.RebuildServiceProvider();
        var email = $"pat-{Guid.NewGuid():N}@example.com";
        var account = server.Services.GetRequiredService<AccountStore>().SignUp(email, "secret-1", "Pat", "Doe")!;
        Host.DeviceFeatures.Set(typeof(WebAuthenticator), new Host.WebSignIn(
            new Uri(server.Urls.First()), question => Task.FromResult(question.EndsWith("Email:") ? email : "secret-1")));
        Assert.True(await Startup.ServiceProvider.GetRequiredService<IAuthService>().LoginAsync());
        return new ProfileApp(server, account);
    }

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}
