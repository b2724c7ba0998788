// Starts the app on the host (and the server stand-in, unless the address of a running one is given),
// shows the screen as text and reads commands (and answers to the app's questions) from stdin, one a
// line, until "quit" or the end of input. Usage: Host [data-folder] [server-url]
namespace Host;

public static class Program
{
    public static async Task Main(string[] args)
    {
        var data = args.FirstOrDefault() ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EveryDollar.Host");
        var log = TextWriter.Synchronized(Console.Out);
        var server = args.Length > 1 ? new Uri(args[1]) : null;
        var phone = await Phone.StartAsync(Path.GetFullPath(data), CreateApp, log, server);
        log.WriteLine($"[host] server stand-in at {phone.ServerAddress}; data in {data}");
        log.Write(await phone.ShowAsync());
        while (Console.ReadLine() is { } line && await phone.SendAsync(line) is { } screen)
        {
            log.Write(screen);
        }
        await phone.DisposeAsync();
    }

    /// <summary>The app's own start, with its HTTP traffic sent to the server stand-in.</summary>
    public static MauiApp CreateApp(Func<HttpMessageHandler> handler)
    {
        EveryDollar.MauiProgram.CreateHttpMessageHandler = handler;
        return EveryDollar.MauiProgram.CreateMauiApp();
    }
}
