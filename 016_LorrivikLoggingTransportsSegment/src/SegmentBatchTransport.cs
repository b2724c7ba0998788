/*
 * Assembles a batched transport for Segment from three parts: a formatter that renders entries and
 * batches as Segment JSON, SQLite storage sized and placed by the config, and an HTTP sender that
 * authenticates with the write key.
 */
using System;
using System.Net.Http;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Transports;
using Lorrivik.Logging.Persistence.Sqlite;

namespace Lorrivik.Logging.Transports.Segment;

class SegmentBatchTransport: BatchedTransport
{
    public SegmentBatchTransport(SegmentChannel channel, SegmentBatchTransportConfig config, SegmentBatchContextProvider batchContext = null, SegmentBatchIntegrationsProvider integrationsProvider = null)
    :base(config, new SegmentFormatter(channel, batchContext, integrationsProvider), new SqlitePersistence(config.CacheDirectory, config.DatabaseName, config.MaxLogStorageCount), BuildBatchSender(config))
    {
    }

    /// <summary>
    /// Must be static because it runs inside the base constructor call, before the instance exists.
    /// </summary>
    static IBatchSender BuildBatchSender(SegmentBatchTransportConfig config)
    {
        ArgumentException.ThrowIfNullOrEmpty(config.WriteKey, nameof(config.WriteKey));
        var senderConfig = new HttpBasicAuthLogBatchSenderConfig()
        {
            IngestUrl = config.IngestUrl,
            BasicAuthUsername = config.WriteKey
        };

        // If no handler was configured, a new HttpClientHandler is used.
        return new HttpBasicAuthLogBatchSender(senderConfig, config.TransportRequestHandler ?? new HttpClientHandler());
    }
}
