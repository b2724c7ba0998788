using Prisatix.MAUI;

namespace Android.Tests;

public class PrisatixAgentTests
{
    // Without a native auto-start configuration, Start needs a configuration.
    [Fact]
    public void Start_WithoutConfigurationOrAutoStart_Throws()
    {
        Assert.Throws<NotSupportedException>(() => Agent.Instance.Start(null));
    }
}
