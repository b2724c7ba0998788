using System.Text.Json;
using System.Text.Json.Nodes;
using Server.Areas.BudgetService;

namespace Server.Areas.SmartMoney;

/// <summary>
/// Each user's Smart Money state: enrollment, lesson takings and the answers given in them (the
/// profile), and the status and margins of each recommendation. Recommendations and the dashboard's
/// components are computed from the user's budget for the current month.
/// </summary>
public sealed class SmartMoneyStore(BudgetStore budgets)
{
    public sealed class Taking
    {
        public required string ExternalId { get; init; }
        public required string User { get; init; }
        public required Module Module { get; init; }
        public required Unit Unit { get; init; }
        public DateTime StartedAt { get; init; } = DateTime.UtcNow;
        public DateTime? FinishedAt { get; set; }
        public int Index { get; set; }
    }

    private readonly Dictionary<string, (bool OptedIn, DateTime? OptedInAt, DateTime? OptedOutAt)> enrollments = [];
    private readonly List<Taking> takings = [];
    private readonly Dictionary<(string User, string Key), JsonNode?> answers = [];
    private readonly Dictionary<(string User, string Id), (string? Status, decimal? Monthly, decimal? OneTime)> statuses = [];

    public object Enrollment(string user, bool? optIn = null)
    {
        lock (enrollments)
        {
            var enrollment = enrollments.GetValueOrDefault(user);
            if (optIn is { } value)
            {
                enrollment = value ? (true, DateTime.UtcNow, enrollment.OptedOutAt) : (false, enrollment.OptedInAt, DateTime.UtcNow);
                enrollments[user] = enrollment;
            }

            return new { status = enrollment.OptedIn, metadata = new { optedInAt = enrollment.OptedInAt, optedOutAt = enrollment.OptedOutAt } };
        }
    }

    public bool IsOptedIn(string user)
    {
        lock (enrollments) return enrollments.GetValueOrDefault(user).OptedIn;
    }

    public object ModuleContract(string user, Module module)
    {
        var units = module.Units.Select(u => UnitContract(user, module, u)).ToList();
        var finished = units.Count(u => u.isCompleted);
        lock (takings)
        {
            var own = takings.Where(t => t.User == user && t.Module == module).ToList();
            return new
            {
                id = module.Slug, title = module.Title, slug = module.Slug, description = module.Description, previewDescription = module.Description,
                imageUri = Media(module.Slug), previewImageUri = Media(module.Slug), background = "#FFFFFF", units,
                startedAt = own.Select(t => (DateTime?)t.StartedAt).Min(),
                finishedAt = finished == units.Count ? own.Max(t => t.FinishedAt) : null,
                progress = new { current = finished, total = units.Count },
            };
        }
    }

    public UnitAnswer UnitContract(string user, Module module, Unit unit)
    {
        lock (takings)
        {
            var own = takings.Where(t => t.User == user && t.Unit == unit).ToList();
            return new UnitAnswer(unit.Slug, unit.Title, module.Slug, unit.Slug,
                own.Select(t => new { externalId = t.ExternalId, startedAt = t.StartedAt, finishedAt = t.FinishedAt }).ToList<object>(),
                unit.Description, unit.TimeEstimateSeconds, UnitUri(module, unit), Media(unit.Slug), own.Any(t => t.FinishedAt is not null));
        }
    }

    public sealed record UnitAnswer(string id, string title, string moduleSlug, string slug, List<object> takings, string description,
        int timeEstimateSeconds, string startUrl, string imageUri, bool isCompleted);

    public static string UnitUri(Module module, Unit unit) =>
        $"https://mobile.budgetapp.example/prompt-sentiment/module/{module.Slug}/unit/{unit.Slug}";

    public static string Media(string name) => $"https://cdn.content.example/media/{name}.png";

    public object Start(string user, Module module, Unit unit)
    {
        var taking = new Taking { ExternalId = Guid.NewGuid().ToString(), User = user, Module = module, Unit = unit };
        lock (takings) takings.Add(taking);
        return PromptContract(taking);
    }

    /// <summary>
    /// Records the answers of the prompt shown and moves one prompt on (or back); past the last one
    /// the taking is finished and the answer is the done prompt.
    /// </summary>
    public object? Submit(string user, Module module, Unit unit, JsonObject body)
    {
        Taking? taking;
        lock (takings) taking = takings.FirstOrDefault(t => t.User == user && t.Unit == unit && t.ExternalId == (string?)body["unitTakingExternalId"]);
        if (taking is null)
        {
            return null;
        }

        lock (answers)
        {
            foreach (var response in body["questionResponses"]?.AsArray().OfType<JsonObject>() ?? [])
            {
                var key = (string?)response["key"] ?? "";
                var question = unit.Prompts.SelectMany(p => p.Questions).FirstOrDefault(q => q.Key == key);
                var value = response["response"]?.DeepClone();
                var chosen = question?.Options.FirstOrDefault(o => o.Label == value?.ToString()).Value;
                answers[(user, key)] = chosen is not null ? JsonValue.Create(chosen) : value;
            }
        }

        taking.Index = (string?)body["direction"] == "BACK" ? Math.Max(0, taking.Index - 1) : taking.Index + 1;
        if (taking.Index >= unit.Prompts.Length)
        {
            taking.FinishedAt ??= DateTime.UtcNow;
        }

        return PromptContract(taking);
    }

    private object PromptContract(Taking taking)
    {
        var metadata = new
        {
            unitTakingExternalId = taking.ExternalId, unitSlug = taking.Unit.Slug, unitTitle = taking.Unit.Title,
            unitDescription = taking.Unit.Description, unitTimeEstimateSeconds = taking.Unit.TimeEstimateSeconds,
            unitProgress = new { current = Math.Min(taking.Index, taking.Unit.Prompts.Length), total = taking.Unit.Prompts.Length },
        };
        if (taking.Index >= taking.Unit.Prompts.Length)
        {
            return new { id = $"{taking.Unit.Slug}-done", type = "done", complete = true, data = new { title = taking.Unit.Title, slug = taking.Unit.Slug }, questions = Array.Empty<object>(), metadata };
        }

        var prompt = taking.Unit.Prompts[taking.Index];
        lock (answers)
        {
            return new
            {
                id = $"{taking.Unit.Slug}-{taking.Index}", type = prompt.Type, complete = false,
                data = new { title = prompt.Title, slug = $"{taking.Unit.Slug}-{taking.Index}", imageUri = Media(taking.Unit.Slug), background = "#FFFFFF", body = prompt.Body },
                questions = prompt.Questions.Select(q => new
                {
                    key = q.Key, type = q.Type, label = q.Label,
                    inputs = q.Options.Length > 0 ? q.Options.Select(o => o.Label).ToList() : null,
                    min_value = q.Type == "five_point_scale" ? 1 : (int?)null,
                    max_value = q.Type == "five_point_scale" ? 5 : (int?)null,
                    // A currency answer is kept in cents as sent and read back in dollars, with its cents.
                    most_recent_taking_value = answers.TryGetValue((taking.User, q.Key), out var given)
                        ? (q.Options.FirstOrDefault(o => o.Value == given?.ToString()) is { Label: { } label } ? JsonValue.Create(label)
                            : q.Type == "currency" ? JsonValue.Create(given!.GetValue<long>() * 0.01m) : given?.DeepClone())
                        : null,
                }).ToList(),
                metadata,
            };
        }
    }

    /// <summary>The profile: every answer given in a lesson, under its question's key.</summary>
    public JsonObject Profile(string user)
    {
        lock (answers)
        {
            var profile = new JsonObject();
            foreach (var ((owner, key), value) in answers.Where(a => a.Key.User == user))
            {
                profile[key] = value?.DeepClone();
            }

            return profile;
        }
    }

    public void DeleteProfile(string user)
    {
        lock (answers)
        {
            foreach (var key in answers.Keys.Where(k => k.User == user).ToList())
            {
                answers.Remove(key);
            }
        }
    }

    /// <summary>
    /// A recommendation for each of the five largest planned expenses of the current month's
    /// budget: trimming it by a tenth frees that much margin each month.
    /// </summary>
    public List<object> Recommendations(string user)
    {
        var items = CurrentBudget(user)?.Groups.Where(g => g.Type == "expense").SelectMany(g => g.BudgetItems)
            .Where(i => i.AmountBudgeted > 0).OrderByDescending(i => i.AmountBudgeted).Take(5).ToList() ?? [];
        var core = SmartMoneyContent.FindModule(SmartMoneyContent.CoreModule)!;
        lock (statuses)
        {
            return items.Select(item => (object)new
            {
                id = $"trim-{item.Id}",
                title = $"Trim {item.Label} by 10%",
                description = JsonSerializer.Serialize(new[] { new { type = "paragraph", content = $"You plan {item.AmountBudgeted.ToString("C0", System.Globalization.CultureInfo.GetCultureInfo("en-US"))} for {item.Label} each month. Trim it by a tenth and put the difference toward your debt." } }),
                status = statuses.GetValueOrDefault((user, $"trim-{item.Id}")).Status ?? "AVAILABLE",
                convinceUnitUri = UnitUri(core, core.Units[0]),
                declineUnitUri = UnitUri(core, core.Units[1]),
                monthlyMarginAmount = statuses.GetValueOrDefault((user, $"trim-{item.Id}")).Monthly ?? Math.Round(item.AmountBudgeted / 10, 2),
                oneTimeMarginAmount = statuses.GetValueOrDefault((user, $"trim-{item.Id}")).OneTime,
                isApplicable = true,
                recommendationType = "MONTHLY_MARGIN",
            }).ToList();
        }
    }

    /// <summary>Keeps what the update carries: a status, margins, or both; a null leaves the kept value.</summary>
    public object? UpdateRecommendation(string user, string id, string? status, decimal? monthly, decimal? oneTime)
    {
        if (!Recommendations(user).Any(r => JsonSerializer.SerializeToNode(r)!["id"]!.GetValue<string>() == id))
        {
            return null;
        }

        lock (statuses)
        {
            var kept = statuses.GetValueOrDefault((user, id));
            statuses[(user, id)] = (status ?? kept.Status, monthly ?? kept.Monthly, oneTime ?? kept.OneTime);
        }

        return Recommendations(user).First(r => JsonSerializer.SerializeToNode(r)!["id"]!.GetValue<string>() == id);
    }

    /// <summary>
    /// The Today dashboard: the plan's cards when enrolled in Smart Money, else its locked card; the
    /// budget's cards when this month has a budget (its debts when it plans any); then lessons and
    /// feedback.
    /// </summary>
    public object Dashboard(string user)
    {
        var budget = CurrentBudget(user);
        var components = new List<string>();
        components.AddRange(IsOptedIn(user) ? ["DebtScoreboard", "ToDo"] : ["SmartMoneyLockedState"]);
        if (budget is not null)
        {
            components.Add("WheelOfHappiness");
            if (budget.Groups.Any(g => g.Type == "debt" && g.BudgetItems.Count > 0))
            {
                components.Add("Debts");
            }
        }

        components.AddRange(["Lessons", "PersonalizedContent", "Feedback"]);
        return new { components = components.Select(type => new { type }) };
    }

    /// <summary>The units of the core lessons, unfinished first.</summary>
    public List<UnitAnswer> PersonalizedUnits(string user)
    {
        var core = SmartMoneyContent.FindModule(SmartMoneyContent.CoreModule)!;
        return core.Units.Select(u => UnitContract(user, core, u)).OrderBy(u => u.isCompleted).ToList();
    }

    private Budget? CurrentBudget(string user)
    {
        var month = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1);
        var summary = JsonSerializer.SerializeToNode(budgets.Summary(user))!["Budgets"]!.AsArray();
        var id = summary.FirstOrDefault(b => b!["Date"]!.GetValue<DateTime>() == month)?["Id"]?.GetValue<string>();
        return id is null ? null : budgets.Get(user, id);
    }
}
