using System.Text.Json.Nodes;

namespace Server.Areas.Segment;

/// <summary>The analytics events received, once per messageId, in the order they came.</summary>
public sealed class SegmentStore
{
    private readonly List<JsonObject> events = [];
    private readonly HashSet<string> messageIds = [];

    public void Add(JsonObject batchEvent)
    {
        lock (events)
        {
            if (messageIds.Add((string?)batchEvent["messageId"] ?? Guid.NewGuid().ToString()))
            {
                events.Add(batchEvent);
            }
        }
    }

    public JsonArray Events()
    {
        lock (events)
        {
            return new JsonArray(events.Select(e => (JsonNode)e.DeepClone()).ToArray());
        }
    }
}
