using EveryDollar;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Loading;
using Microsoft.Extensions.DependencyInjection;

namespace Start.Tests;

public class StartTests
{
    /// <summary>One app per process (UseExceptionLogger): every test shares this start.</summary>
    static readonly Lazy<Task<(Host.HostDispatcher Main, MauiApp App)>> Started = new(async () =>
    {
        var server = await Server.Program.StartAsync();
        var main = new Host.HostDispatcher(TextWriter.Null);
        DispatcherProvider.SetCurrent(main);
        Host.DeviceFeatures.Install(Directory.CreateTempSubdirectory().FullName, main, TextWriter.Null);
        MauiProgram.CreateHttpMessageHandler = () => new Server.LoopbackHandler(new Uri(server.Urls.First()));
        return (main, await main.Run(() => Task.FromResult(MauiProgram.CreateMauiApp())));
    });

    /// <summary>
    /// The app's own start, pointed at the server stand-in: every registration of the start path
    /// resolves (the container validates on build) and the app comes up on its loading page.
    /// </summary>
    [Fact]
    public async Task The_app_starts_against_the_server_stand_in()
    {
        var (_, app) = await Started.Value;

        Assert.IsType<LoadingPage>(((App)app.Services.GetRequiredService<IApplication>()).MainPage);
    }

    /// <summary>The shell the app shows after sign-in builds each of its tabs' pages (a page that fails to build throws).</summary>
    [Fact]
    public async Task The_shell_builds_every_tab_page()
    {
        var (main, app) = await Started.Value;

        var pages = await main.Run(() =>
        {
            // The app's schedulers take the first window's dispatcher, as on a phone.
            app.Services.GetRequiredService<IApplication>().CreateWindow(new ActivationState(new MauiContext(app.Services)));
            // A new user gets the Today tab bar; Profile, the default bar's last tab, is then a route.
            return Task.FromResult(new AppShell().Items.SelectMany(item => item.Items)
                .Select(tab => ((IShellContentController)tab.CurrentItem).GetOrCreateContent()).Append(new ProfilePage()).ToList());
        });

        Assert.Equal(6, pages.Count);
    }

    /// <summary>
    /// An error the app reports through its App Center logger (the app's exception logger) reaches
    /// Prisatix, the agent the start registers as IPrisatix; an HTTP error goes to App Center only.
    /// </summary>
    [Fact]
    public async Task A_reported_error_reaches_the_Prisatix_agent_and_an_HTTP_error_does_not()
    {
        var (main, _) = await Started.Value;
        var agent = Prisatix.MAUI.Agent.Instance;
        Exception thrown;
        try { throw new InvalidOperationException("budget not loaded"); } catch (Exception e) { thrown = e; }

        await main.Run(() =>
        {
            new EveryDollar.Shared.Logging.AppCenterLogger().LogException(thrown);
            new EveryDollar.Shared.Logging.AppCenterLogger().LogException(new EveryDollar.Clients.Exceptions.EveryDollarHttpException("not found", System.Net.HttpStatusCode.NotFound, "api/budgets", null, null));
            return Task.FromResult(0);
        });

        var reported = agent.ReportedErrors.Last();
        Assert.Equal("budget not loaded", reported.Reason);
        Assert.DoesNotContain(agent.ReportedErrors, error => error.Reason == "not found");
    }
}
