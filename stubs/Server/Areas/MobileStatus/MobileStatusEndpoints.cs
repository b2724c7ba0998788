using System.Text.Json.Nodes;

namespace Server.Areas.MobileStatus;

/// <summary>
/// The website host's status documents the app reads at start (www.budgetapp.example and its
/// qa./test. hosts): GET /mobile/versions.json (version lockout) and GET /status/mobile-outage.json
/// (outage). Stand-in routes, so that a run can switch a lockout or an outage on and off:
/// PUT /stub/mobile/versions.json and PUT /stub/status/mobile-outage.json replace the document
/// with the JSON object sent, e.g. {"androidMinimumRequiredBuildNumber":200,"androidUpgradeMessage":"..."}
/// or {"shouldShowOutageMessage":true,"serviceResumeTime":"3:00 PM"}.
/// </summary>
public static class MobileStatusEndpoints
{
    public static void MapMobileStatus(this WebApplication app)
    {
        foreach (var document in new[] { MobileStatusStore.VersionLockout, MobileStatusStore.Outage })
        {
            app.MapGet("/" + document, (MobileStatusStore store) => Results.Text(store.Get(document), "application/json"));

            app.MapPut("/stub/" + document, (JsonObject content, MobileStatusStore store) =>
            {
                store.Set(document, content);
                return Results.NoContent();
            });
        }
    }
}
