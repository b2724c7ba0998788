using System.Text.Json.Nodes;

namespace Server.Areas.DebtSnowballService;

/// <summary>One snowball per user with its debts; payoff dates are simulated from the stored debts.</summary>
public sealed class DebtSnowballStore
{
    private sealed class Snowball
    {
        public string Id = Guid.NewGuid().ToString();
        public string UserId = "";
        public decimal PayoffBudget;
        public DateTime CreatedAt = DateTime.UtcNow, UpdatedAt = DateTime.UtcNow, LastActivityAt = DateTime.UtcNow;
        public readonly List<JsonObject> Debts = [];
    }

    private readonly List<Snowball> snowballs = [];

    public JsonObject GetOrCreate(string userId)
    {
        lock (snowballs)
        {
            var snowball = snowballs.FirstOrDefault(s => s.UserId == userId);
            if (snowball is null)
            {
                snowballs.Add(snowball = new Snowball { UserId = userId });
            }

            return ToJson(snowball);
        }
    }

    public JsonObject? Get(string userId, string id) => Use(userId, id, false, ToJson);

    public JsonObject? SetPayoffBudget(string userId, string id, decimal payoffBudget) =>
        Use(userId, id, true, snowball =>
        {
            snowball.PayoffBudget = payoffBudget;
            return ToJson(snowball);
        });

    public JsonObject? AddDebt(string userId, string id, JsonObject debt) =>
        Use(userId, id, true, snowball =>
        {
            debt["debt_external_id"] = Guid.NewGuid().ToString();
            debt["snowball_external_id"] = snowball.Id;
            debt["created_at"] = DateTime.UtcNow;
            debt["updated_at"] = DateTime.UtcNow;
            snowball.Debts.Add(debt);
            return WithPayoffDate(snowball, debt);
        });

    public JsonObject? GetDebt(string userId, string id, string debtId) =>
        Use(userId, id, false, snowball => Find(snowball, debtId) is { } debt ? WithPayoffDate(snowball, debt) : null);

    public JsonObject? UpdateDebt(string userId, string id, string debtId, JsonObject changes) =>
        Use(userId, id, true, snowball =>
        {
            if (Find(snowball, debtId) is not { } debt)
            {
                return null;
            }

            changes["debt_external_id"] = debtId;
            changes["snowball_external_id"] = snowball.Id;
            changes["created_at"] = debt["created_at"]?.DeepClone();
            changes["updated_at"] = DateTime.UtcNow;
            snowball.Debts[snowball.Debts.IndexOf(debt)] = changes;
            return WithPayoffDate(snowball, changes);
        });

    public bool DeleteDebt(string userId, string id, string debtId) =>
        Use(userId, id, true, snowball => Find(snowball, debtId) is { } debt && snowball.Debts.Remove(debt) ? new JsonObject() : null) is not null;

    private JsonObject? Use(string userId, string id, bool changes, Func<Snowball, JsonObject?> use)
    {
        lock (snowballs)
        {
            var snowball = snowballs.FirstOrDefault(s => s.Id == id && s.UserId == userId);
            if (snowball is null)
            {
                return null;
            }

            var result = use(snowball);
            if (changes && result is not null)
            {
                snowball.UpdatedAt = snowball.LastActivityAt = DateTime.UtcNow;
            }

            return result;
        }
    }

    private static JsonObject? Find(Snowball snowball, string debtId) =>
        snowball.Debts.FirstOrDefault(d => (string?)d["debt_external_id"] == debtId);

    private static JsonObject WithPayoffDate(Snowball snowball, JsonObject debt)
    {
        var copy = (JsonObject)debt.DeepClone();
        if (PayoffDates(snowball).TryGetValue((string)debt["debt_external_id"]!, out var payoffDate))
        {
            copy["payoff_date"] = payoffDate;
        }

        return copy;
    }

    private static JsonObject ToJson(Snowball snowball) => new()
    {
        ["snowball_external_id"] = snowball.Id,
        ["user_external_id"] = snowball.UserId,
        ["debt_payoff_parameters"] = new JsonObject { ["debt_payoff_budget"] = snowball.PayoffBudget },
        ["created_at"] = snowball.CreatedAt,
        ["updated_at"] = snowball.UpdatedAt,
        ["last_activity_at"] = snowball.LastActivityAt,
        ["_embedded"] = new JsonObject
        {
            ["debt"] = new JsonArray(snowball.Debts.Select(d => (JsonNode)d.DeepClone()).ToArray()),
            ["debt-payoff-summary"] = new JsonArray(PayoffDates(snowball).Select(p => (JsonNode)new JsonObject
            {
                ["payoff_date"] = p.Value,
                ["debt"] = new JsonObject { ["debt_external_id"] = p.Key },
            }).ToArray()),
        },
    };

    /// <summary>
    /// The debt snowball month by month: interest (interest_rate, yearly percent) is added, every open
    /// debt gets its minimum payment, and the rest of the payoff budget goes to the smallest balance,
    /// so a paid-off debt's payment rolls on to the next. Debts not paid off within 50 years get no date.
    /// </summary>
    private static Dictionary<string, DateTime> PayoffDates(Snowball snowball)
    {
        var open = snowball.Debts
            .Where(d => (bool?)d["debt_closed"] != true)
            .Select(d => new { Id = (string)d["debt_external_id"]!, Minimum = (decimal?)d["minimum_payment"] ?? 0, Rate = (decimal?)d["interest_rate"] ?? 0, Balance = new[] { (decimal?)d["balance"] ?? 0 } })
            .ToList();
        var budget = Math.Max(snowball.PayoffBudget, open.Sum(d => d.Minimum));
        var start = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
        var dates = new Dictionary<string, DateTime>();

        for (var month = 1; month <= 600 && open.Count > 0 && budget > 0; month++)
        {
            var left = budget;
            foreach (var debt in open)
            {
                debt.Balance[0] += Math.Round(debt.Balance[0] * debt.Rate / 1200, 2);
                var payment = Math.Min(debt.Minimum, debt.Balance[0]);
                debt.Balance[0] -= payment;
                left -= payment;
            }

            foreach (var debt in open.OrderBy(d => d.Balance[0]))
            {
                var payment = Math.Min(left, debt.Balance[0]);
                debt.Balance[0] -= payment;
                left -= payment;
            }

            foreach (var paidOff in open.Where(d => d.Balance[0] <= 0).ToList())
            {
                dates[paidOff.Id] = start.AddMonths(month);
                open.Remove(paidOff);
            }
        }

        return dates;
    }
}
