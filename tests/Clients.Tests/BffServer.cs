using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Clients.Tests;

/// <summary>
/// Answers like the mobile BFF: keeps budgets and accounts in memory, knows the caller by the
/// bearer token, and computes every answer from the request.
/// </summary>
public sealed class BffServer : HttpMessageHandler
{
    private readonly Dictionary<string, JObject> accounts = new();
    private readonly Dictionary<string, JObject> budgets = new();
    private long nextItemId = 100;

    public List<HttpRequestMessage> Requests { get; } = new();

    public void AddAccount(string token, string userId, string email, bool isPremium) =>
        accounts[token] = new JObject { ["userId"] = userId, ["email"] = email, ["firstName"] = "Pat", ["lastName"] = "Doe", ["isEmailVerified"] = true, ["isPremium"] = isPremium, ["isSmartDollar"] = false };

    public void AddBudget(string id, DateTime month, long groupId, string groupLabel) =>
        budgets[id] = new JObject
        {
            ["id"] = id,
            ["date"] = month.ToString("yyyy-MM-dd"),
            ["currency"] = "USD",
            ["groups"] = new JArray(new JObject { ["id"] = groupId, ["label"] = groupLabel, ["type"] = "expense", ["budgetItems"] = new JArray() })
        };

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        Requests.Add(request);
        var token = request.Headers.Authorization?.Parameter;
        if (token is null || !accounts.TryGetValue(token, out var account))
        {
            return new HttpResponseMessage(HttpStatusCode.Unauthorized);
        }

        var path = request.RequestUri!.AbsolutePath.Trim('/').Split('/');
        var body = request.Content is null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
        return (request.Method.Method, path) switch
        {
            ("GET", ["api", "user"]) => Json(account),
            ("GET", ["api", "budgets", var id]) when budgets.TryGetValue(id, out var budget) => Json(budget),
            ("POST", ["api", "budgets", var id, "items"]) when budgets.ContainsKey(id) => CreateItem(id, JObject.Parse(body!)),
            _ => new HttpResponseMessage(HttpStatusCode.NotFound)
        };
    }

    private HttpResponseMessage CreateItem(string budgetId, JObject create)
    {
        var group = budgets[budgetId]["groups"]!.FirstOrDefault(g => (long)g["id"]! == (long)create["budgetGroupId"]!);
        if (group is null)
        {
            return new HttpResponseMessage(HttpStatusCode.BadRequest);
        }

        var item = new JObject(create.Properties()) { ["id"] = nextItemId++, ["budgetId"] = budgetId };
        ((JArray)group["budgetItems"]!).Add(item);
        return Json(item, HttpStatusCode.Created);
    }

    private static HttpResponseMessage Json(JToken body, HttpStatusCode status = HttpStatusCode.OK) =>
        new(status) { Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json") };
}
