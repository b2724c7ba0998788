using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server.Areas.Segment;

/// <summary>The analytics batch endpoint (Segment's POST /v1/batch); GET /v1/batch reads back what it kept.</summary>
public static class SegmentEndpoints
{
    public static void MapSegment(this WebApplication app)
    {
        app.MapPost("/v1/batch", async (HttpRequest request, SegmentStore store) =>
        {
            // The write key comes as Basic auth user name with an empty password.
            if (!request.Headers.Authorization.ToString().StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return Results.Unauthorized();
            }

            JsonNode? body;
            try
            {
                body = await JsonNode.ParseAsync(request.Body);
            }
            catch (JsonException)
            {
                return Results.BadRequest();
            }

            if (body?["batch"] is not JsonArray batch)
            {
                return Results.BadRequest();
            }

            foreach (var batchEvent in batch.OfType<JsonObject>())
            {
                store.Add((JsonObject)batchEvent.DeepClone());
            }

            return Results.Ok(new { success = true });
        });

        app.MapGet("/v1/batch", (SegmentStore store) => Results.Text(store.Events().ToJsonString(), "application/json"));
    }
}
