/*
 * Holds the settings for the Segment transport as a record with private setters. Values change
 * only through the With methods, each of which checks its argument, stores it and returns the same
 * instance so calls can chain. Every setting except the write key and the request handler has a
 * default.
 */
using System;
using System.Net.Http;
using Lorrivik.Logging.Core.Transports;

namespace Lorrivik.Logging.Transports.Segment;

public sealed record SegmentBatchTransportConfig: BatchedTransport.BatchedTransportConfig
{
    /// <summary>
    /// Has no default; both builder extensions throw unless WithWriteKey was called.
    /// </summary>
    public string WriteKey { get; private set; }
    public string CacheDirectory { get; private set; } = "db";
    public string DatabaseName { get; private set; } = "segment";
    public string IngestUrl { get; private set;} = "https://api.segment.io/v1/batch";
    
    /// <summary>
    /// Passed to SqlitePersistence as its cap on stored entries.
    /// </summary>
    public int MaxLogStorageCount { get; private set;} = 500;
    /// <summary>
    /// Null is allowed and means the transport creates its own HttpClientHandler.
    /// </summary>
    public HttpMessageHandler TransportRequestHandler { get; private set;}

    public SegmentBatchTransportConfig WithWriteKey(string writeKey)
    {
        ArgumentException.ThrowIfNullOrEmpty(writeKey, nameof(writeKey));
        WriteKey = writeKey;
        return this;
    }

    public SegmentBatchTransportConfig WithCacheDirectory(string cacheDirectory)
    {
        ArgumentException.ThrowIfNullOrEmpty(cacheDirectory, nameof(cacheDirectory));
        CacheDirectory = cacheDirectory;
        return this;
    }

    public SegmentBatchTransportConfig WithDatabaseName(string databaseName)
    {
        ArgumentException.ThrowIfNullOrEmpty(databaseName, nameof(databaseName));
        DatabaseName = databaseName;
        return this;
    }

    public SegmentBatchTransportConfig WithIngestUrl(string ingestUrl)
    {
        ArgumentException.ThrowIfNullOrEmpty(ingestUrl, nameof(ingestUrl));
        IngestUrl = ingestUrl;
        return this;
    }

    /// <summary>
    /// Accepts null without checking, which restores the default handler.
    /// </summary>
    public SegmentBatchTransportConfig WithTransportRequestHandler(HttpMessageHandler transportRequestHandler)
    {
        TransportRequestHandler = transportRequestHandler;
        return this;
    }

    public SegmentBatchTransportConfig WithMaxLogStorageCount(int maxLogStorageCount)
    {
        // Zero and negative caps are rejected; any positive value is accepted.
        if (maxLogStorageCount <= 0)
        {
            throw new ArgumentException("MaxLogStorageCount must be greater than 0");
        }
        
        MaxLogStorageCount = maxLogStorageCount;
        return this;
    }
}
