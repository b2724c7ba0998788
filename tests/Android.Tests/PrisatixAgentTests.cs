using Microsoft.Extensions.DependencyInjection;
using Prisatix.MAUI;

namespace Android.Tests;

public class PrisatixAgentTests
{
    // AppCenterLogger (part 005, not built yet) resolves IPrisatix from the app's container and
    // calls ReportError; here the agent is registered the way CreateMauiApp registers it.
    [Fact]
    public void ErrorReportedThroughIPrisatix_ReachesTheAgent()
    {
        var provider = new ServiceCollection().AddSingleton<IPrisatix>(Agent.Instance).BuildServiceProvider();
        Exception error;
        try { throw new InvalidOperationException("budget not loaded"); } catch (Exception e) { error = e; }

        provider.GetRequiredService<IPrisatix>().ReportError(error.GetType().Name, error);

        var reported = Agent.Instance.ReportedErrors.Last();
        Assert.Equal("InvalidOperationException", reported.ErrorName);
        Assert.Equal("budget not loaded", reported.Reason);
        Assert.Contains(nameof(ErrorReportedThroughIPrisatix_ReachesTheAgent), reported.Stacktrace);
    }

    // Without a native auto-start configuration, Start needs a configuration.
    [Fact]
    public void Start_WithoutConfigurationOrAutoStart_Throws()
    {
        Assert.Throws<NotSupportedException>(() => Agent.Instance.Start(null));
    }
}
