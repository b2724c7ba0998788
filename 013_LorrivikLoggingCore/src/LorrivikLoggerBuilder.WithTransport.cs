using System;

using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Core;

public partial class LorrivikLoggerBuilder
{
    /// <summary>
    /// Configures a transport for outputting logs at the end of the middleware pipeline.
    /// </summary>
    /// <remarks>You can use this API chainably to configure multiple transports.</remarks>
    /// <param name="transportFactory">Factory for creating a log transport.</param>
    /// <param name="pipeline">Optional indicator of which pipeline to add the transport to. By default, the transport will be added to all pipelines.</param>
    protected internal virtual LorrivikLoggerBuilder WithTransport(Func<IServiceProvider, LogTransport> transportFactory, LogPipeline pipeline = LogPipeline.All) =>
        throw new PlatformNotSupportedException($"{nameof(transportFactory)} is not available on this platform");
}
