/*
 * Registers a Segment batch transport on a logger builder, on the async pipeline. One overload
 * defers building to a factory that gets the service provider. The other builds the transport at
 * once. Both reject a config whose write key was never set, and both return the same builder so
 * calls can chain.
 */
using System;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Transports.Segment;

public static class LorrivikLoggerBuilderExtensions
{
    public static TBuilder WithSegmentBatchTransport<TBuilder>(
        this TBuilder builder,
        SegmentChannel channel,
        Action<IServiceProvider, SegmentBatchTransportConfig> config,
        SegmentBatchContextProvider batchContext = null,
        SegmentBatchIntegrationsProvider integrationsProvider = null)
        where TBuilder : LorrivikLoggerBuilder
    {
        // The config callback and the write-key check run inside this factory, so a missing key
        // only throws when the factory is invoked, not while the builder is being configured.
        builder.WithTransport(
            sp =>
            {
                var transportConfig = new SegmentBatchTransportConfig();
                config(sp, transportConfig);
                ArgumentException.ThrowIfNullOrWhiteSpace(transportConfig.WriteKey, nameof(transportConfig.WriteKey));
                return new SegmentBatchTransport(channel, transportConfig, batchContext, integrationsProvider);
            }, LogPipeline.Async);
        return builder;
    }

    public static TBuilder WithSegmentBatchTransport<TBuilder>(
        this TBuilder builder,
        SegmentChannel channel,
        Action<SegmentBatchTransportConfig> config,
        SegmentBatchContextProvider batchContext = null,
        SegmentBatchIntegrationsProvider integrationsProvider = null)
        where TBuilder : LorrivikLoggerBuilder
    {
        // The config is filled and checked now, so a missing write key throws during registration.
        var transportConfig = new SegmentBatchTransportConfig();
        config(transportConfig);
        ArgumentException.ThrowIfNullOrWhiteSpace(transportConfig.WriteKey, nameof(transportConfig.WriteKey));
        
        builder.WithTransport(new SegmentBatchTransport(channel, transportConfig, batchContext, integrationsProvider), LogPipeline.Async);
        return builder;
    }
}
