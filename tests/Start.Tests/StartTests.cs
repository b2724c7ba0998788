using EveryDollar;
using EveryDollar.Loading;
using Microsoft.Extensions.DependencyInjection;

namespace Start.Tests;

public class StartTests
{
    /// <summary>
    /// The app's own start, pointed at the server stand-in: every registration of the start path
    /// resolves (the container validates on build) and the app comes up on its loading page.
    /// </summary>
    [Fact]
    public async Task The_app_starts_against_the_server_stand_in()
    {
        await using var server = await Server.Program.StartAsync();
        var main = new Host.HostDispatcher(TextWriter.Null);
        DispatcherProvider.SetCurrent(main);
        Host.DeviceFeatures.Install(Directory.CreateTempSubdirectory().FullName, main, TextWriter.Null);
        MauiProgram.CreateHttpMessageHandler = () => new Server.LoopbackHandler(new Uri(server.Urls.First()));

        var app = await main.Run(() => Task.FromResult(MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>()));

        Assert.IsType<LoadingPage>(((App)app).MainPage);
    }
}
