/*
 * Declares the channel choices and the provider callbacks that supply extra batch-level JSON.
 */
using System.Collections.Generic;


namespace Lorrivik.Logging.Transports.Segment;

/// <summary>
/// The chosen name is lowercased into each event's "channel" value.
/// </summary>
public enum SegmentChannel
{
    Web,
    Mobile,
    Server
}

/// <summary>
/// Invoked once per built batch. Null omits "context".
/// </summary>
public delegate IEnumerable<KeyValuePair<string, object>>  SegmentBatchContextProvider();

public delegate IEnumerable<KeyValuePair<string, object>>  SegmentBatchIntegrationsProvider();
