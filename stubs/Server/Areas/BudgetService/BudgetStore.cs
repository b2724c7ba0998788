using Server.Areas.TransactionService;

namespace Server.Areas.BudgetService;

/// <summary>
/// Each user's monthly budgets (groups and items), fill schedules, buffers and debt snowball. The
/// spent and remaining amounts come from the transactions tracked to each item; snowball debt
/// items take their balances, payoff date and recommended payment from the simulated snowball.
/// </summary>
public sealed class BudgetStore(TransactionStore transactions)
{
    /// <summary>The starter template's groups (income and debt groups come first and last).</summary>
    private static readonly string[] TemplateGroups = ["Giving", "Savings", "Housing", "Transportation", "Food", "Personal", "Lifestyle", "Health", "Insurance"];

    private readonly List<Budget> budgets = [];
    private readonly List<FillSchedule> fillSchedules = [];
    private readonly Dictionary<string, (string Id, List<Debt> Debts)> snowballs = [];
    private long nextId;

    public object Summary(string user)
    {
        lock (budgets)
        {
            return new { Budgets = budgets.Where(b => b.User == user).OrderBy(b => b.Date).Select(b => new { b.Id, b.Date }).ToList() };
        }
    }

    public Budget? Get(string user, string id)
    {
        lock (budgets) return Find(user, id) is { } budget ? Render(budget) : null;
    }

    public object Create(string user, DateTime date)
    {
        lock (budgets)
        {
            var month = new DateTime(date.Year, date.Month, 1);
            if (budgets.Any(b => b.User == user && b.Date == month))
            {
                return new Refusal(StatusCodes.Status409Conflict, "budget_exists");
            }

            var budget = new Budget { User = user, Date = month, Groups = [NewGroup("Income", "income")] };
            budget.Groups.AddRange(TemplateGroups.Select(label => NewGroup(label, "expense")));
            budget.Groups.Add(NewGroup("Debt", "debt"));
            budgets.Add(budget);
            return Render(budget);
        }
    }

    /// <summary>
    /// Copies groups and items into another month: planned amounts, notes, favorites, goals and
    /// debts carry over, a recurring due date moves to the new month, a fund starts with what was
    /// left in it; nothing is tracked yet.
    /// </summary>
    public object? Clone(string user, string sourceId, DateTime date)
    {
        lock (budgets)
        {
            if (Find(user, sourceId) is not { } source)
            {
                return null;
            }

            var month = new DateTime(date.Year, date.Month, 1);
            if (budgets.Any(b => b.User == user && b.Date == month))
            {
                return new Refusal(StatusCodes.Status409Conflict, "budget_exists");
            }

            var tracked = transactions.AllocationsByItem(user);
            var budget = new Budget { User = user, Date = month, Buffer = source.Buffer };
            foreach (var group in source.Groups)
            {
                var copy = NewGroup(group.Label, group.Type);
                copy.BudgetItems = group.BudgetItems.Select(item => CarriedOver(item, budget, tracked)).ToList();
                budget.Groups.Add(copy);
            }

            budgets.Add(budget);
            return Render(budget);
        }
    }

    /// <summary>Untracks the month's transactions and adds back last month's items it lacks; planned amounts stay.</summary>
    public Budget? Reset(string user, string id) => Change(user, id, budget =>
    {
        transactions.Untrack(user, Items(budget).Select(i => i.Id).ToHashSet());
        var previous = budgets.Where(b => b.User == user && b.Date < budget.Date).MaxBy(b => b.Date);
        foreach (var group in previous?.Groups ?? [])
        {
            var target = budget.Groups.FirstOrDefault(g => g.Type == group.Type && g.Label == group.Label);
            if (target is null)
            {
                budget.Groups.Add(target = NewGroup(group.Label, group.Type));
            }

            target.BudgetItems.AddRange(group.BudgetItems
                .Where(item => !Items(budget).Any(i => i.PersistentId == item.PersistentId || Same(i.Label, item.Label)))
                .Select(item => CarriedOver(item, budget, new())).ToList());
        }
    });

    public Budget? ResetPlannedAmounts(string user, string id) =>
        Change(user, id, budget => Items(budget).ToList().ForEach(i => i.AmountBudgeted = 0));

    public object? AddItem(string user, string budgetId, Item request)
    {
        lock (budgets)
        {
            if (Find(user, budgetId) is not { } budget || budget.Groups.FirstOrDefault(g => g.Id == request.BudgetGroupId) is not { } group)
            {
                return null;
            }

            if (LabelConflict(user, budget, request.Label, request.Type, 0) is { } refusal)
            {
                return refusal;
            }

            var item = new Item
            {
                Id = ++nextId, Type = request.Type, Label = request.Label, Note = request.Note,
                IsFavorite = request.IsFavorite, AmountBudgeted = request.AmountBudgeted,
            };
            group.BudgetItems.Add(item);
            return RenderItem(budget, item);
        }
    }

    public object? PatchItem(string user, string budgetId, long itemId, ItemPatch patch) => ChangeItem(user, budgetId, itemId, (budget, item) =>
    {
        if (patch.Label is not null && LabelConflict(user, budget, patch.Label, item.Type, item.Id) is { } refusal)
        {
            return refusal;
        }

        if (patch.Label is not null)
        {
            item.Label = patch.Label;
            transactions.Relabel(user, item.Id, item.Label);
            if (DebtOf(user, item) is { } debt)
            {
                debt.Name = item.Label;
            }
        }

        item.AmountBudgeted = patch.AmountBudgeted ?? item.AmountBudgeted;
        item.IsFavorite = patch.IsFavorite ?? item.IsFavorite;
        item.Note = patch.Note ?? item.Note;
        if (patch.OriginalStartingBalance is { } balance)
        {
            item.OriginalStartingBalance = item.StartingBalance = balance;
        }

        return null;
    });

    /// <summary>Removes the item, untracks its transactions and drops its fill schedule; a snowball debt leaves the snowball.</summary>
    public bool DeleteItem(string user, string budgetId, long itemId)
    {
        lock (budgets)
        {
            if (Find(user, budgetId) is not { } budget || Items(budget).FirstOrDefault(i => i.Id == itemId) is not { } item)
            {
                return false;
            }

            budget.Groups.ForEach(g => g.BudgetItems.Remove(item));
            transactions.Untrack(user, new HashSet<long> { item.Id });
            fillSchedules.RemoveAll(f => f.BudgetItemId == item.Id);
            if (DebtOf(user, item) is { } debt)
            {
                // The debt's items of other months keep its last figures, as deleted snowball debts.
                Snowball(user).Debts.Remove(debt);
                foreach (var other in budgets.Where(b => b.User == user).SelectMany(Items).Where(i => i.DebtExternalId == debt.DebtExternalId))
                {
                    other.SnowballExternalId = null;
                    other.Label = debt.Name;
                    other.DebtBalance = debt.CurrentBalance;
                    other.OriginalStartingBalance = debt.InitialBalance;
                    other.MinimumPayment = debt.MinimumPayment;
                    other.InterestRate = debt.InterestRate;
                    other.DebtTypeExternalId = debt.DebtType;
                }
            }

            return true;
        }
    }

    public object? ConvertToFund(string user, string budgetId, long itemId, decimal startingBalance, decimal targetAmount) =>
        ChangeItem(user, budgetId, itemId, (_, item) =>
        {
            item.Type = "sinking_fund";
            item.StartingBalance = item.OriginalStartingBalance = startingBalance;
            item.TargetAmount = targetAmount;
            return null;
        });

    /// <summary>Puts the named items of each group in the order given; the others keep their places.</summary>
    public bool Reorder(string user, string budgetId, List<long> itemIds) => Change(user, budgetId, budget =>
    {
        foreach (var group in budget.Groups)
        {
            var ordered = new Queue<Item>(group.BudgetItems.Where(i => itemIds.Contains(i.Id)).OrderBy(i => itemIds.IndexOf(i.Id)));
            group.BudgetItems = group.BudgetItems.Select(i => itemIds.Contains(i.Id) ? ordered.Dequeue() : i).ToList();
        }
    }) is not null;

    public object? SetDueDate(string user, string budgetId, long itemId, DueDate? dueDate) =>
        ChangeItem(user, budgetId, itemId, (_, item) => { item.DueDate = dueDate; return null; });

    public object? SetTarget(string user, string budgetId, long itemId, decimal targetAmount) =>
        ChangeItem(user, budgetId, itemId, (_, item) => { item.TargetAmount = targetAmount; return null; });

    /// <summary>Makes the item a savings goal (the app has no call that creates one).</summary>
    public object? SetGoal(string user, string budgetId, long itemId, string? name, decimal amount, decimal startingBalance, DateTime date) =>
        ChangeItem(user, budgetId, itemId, (_, item) =>
        {
            item.Type = "sinking_fund";
            item.TargetAmount = amount;
            item.StartingBalance = item.OriginalStartingBalance = startingBalance;
            item.Goal = new Goal(Guid.NewGuid().ToString(), item.PersistentId, user, name ?? item.Label, amount, startingBalance, date);
            return null;
        });

    /// <summary>Adds a debt to the user's snowball and a debt item for it to the budget's debt group.</summary>
    public object? AddDebt(string user, string budgetId, DebtRequest request)
    {
        lock (budgets)
        {
            if (Find(user, budgetId) is not { } budget || budget.Groups.FirstOrDefault(g => g.Id == request.BudgetGroupId) is not { } group)
            {
                return null;
            }

            if (LabelConflict(user, budget, request.Label, "debt", 0) is { } refusal)
            {
                return refusal;
            }

            if (budgets.Any(b => b.User == user && b != budget && Items(b).Any(i => Same(i.Label, request.Label))))
            {
                return new Refusal(StatusCodes.Status400BadRequest, "item_label_conflict_other_month");
            }

            var snowball = Snowball(user);
            var debt = new Debt
            {
                Name = request.Label, DebtType = request.DebtTypeExternalId, CurrentBalance = request.Balance,
                InitialBalance = request.InitialBalance ?? request.Balance, MinimumPayment = request.MinimumPayment,
                InterestRate = request.InterestRate ?? 0, SortOrder = snowball.Debts.Count,
            };
            snowball.Debts.Add(debt);
            var item = new Item
            {
                Id = ++nextId, Type = "debt", Label = request.Label, Note = request.Note, IsFavorite = request.IsFavorite,
                AmountBudgeted = request.AmountBudgeted, SnowballExternalId = snowball.Id, DebtExternalId = debt.DebtExternalId,
            };
            group.BudgetItems.Add(item);
            return RenderItem(budget, item);
        }
    }

    public object? Buffer(string user, string budgetId, decimal? bufferAmount)
    {
        lock (budgets)
        {
            if (Find(user, budgetId) is not { } budget)
            {
                return null;
            }

            budget.Buffer = bufferAmount ?? budget.Buffer;
            return new { BufferAmount = budget.Buffer, BudgetId = budget.Id };
        }
    }

    public List<FillSchedule>? FillSchedules(string user, string budgetId)
    {
        lock (budgets)
        {
            return Find(user, budgetId) is null ? null : fillSchedules.Where(f => f.BudgetId == budgetId).Select(f => f.Copy()).ToList();
        }
    }

    /// <summary>Creates or replaces the item's fill schedule (scheduleId null) or the schedule with that id.</summary>
    public FillSchedule? SaveFillSchedule(string user, string? budgetId, long itemId, string? scheduleId, FillSchedule request)
    {
        lock (budgets)
        {
            var schedule = scheduleId is null
                ? fillSchedules.FirstOrDefault(f => f.BudgetItemId == itemId && f.BudgetId == budgetId)
                : fillSchedules.FirstOrDefault(f => f.Id == scheduleId && f.UserId == user);
            if (schedule is null)
            {
                if (scheduleId is not null || Find(user, budgetId!) is not { } budget || !Items(budget).Any(i => i.Id == itemId))
                {
                    return null;
                }

                fillSchedules.Add(schedule = new FillSchedule
                {
                    Id = Guid.NewGuid().ToString(), BudgetId = budgetId, BudgetItemId = itemId, UserId = user, CreatedAt = DateTime.UtcNow,
                });
            }

            var now = DateTime.UtcNow;
            schedule.Interval = request.Interval;
            schedule.ModifiedAt = now;
            schedule.Rates = request.Rates.Select(r => new FillRate(Guid.NewGuid().ToString(), schedule.Id, user, r.Value, r.Amount, now, now)).ToList();
            return schedule.Copy();
        }
    }

    public bool DeleteFillSchedules(string user, string budgetId)
    {
        lock (budgets)
        {
            return Find(user, budgetId) is not null && fillSchedules.RemoveAll(f => f.BudgetId == budgetId) >= 0;
        }
    }

    /// <summary>Copies the source budget's fill schedules onto the target's items of the same persistent id.</summary>
    public bool CloneFillSchedules(string user, string targetId, string sourceId)
    {
        lock (budgets)
        {
            if (Find(user, targetId) is not { } target || Find(user, sourceId) is not { } source)
            {
                return false;
            }

            var targets = Items(target).ToDictionary(i => i.PersistentId, i => i.Id);
            var sourceItems = Items(source).ToDictionary(i => i.Id, i => i.PersistentId);
            foreach (var schedule in fillSchedules.Where(f => f.BudgetId == sourceId).ToList())
            {
                if (sourceItems.TryGetValue(schedule.BudgetItemId, out var persistentId) && targets.TryGetValue(persistentId, out var itemId))
                {
                    fillSchedules.RemoveAll(f => f.BudgetId == targetId && f.BudgetItemId == itemId);
                    var copy = schedule.Copy();
                    copy.Id = Guid.NewGuid().ToString();
                    copy.BudgetId = targetId;
                    copy.BudgetItemId = itemId;
                    copy.Rates = copy.Rates.Select(r => r with { Id = Guid.NewGuid().ToString(), FillScheduleId = copy.Id }).ToList();
                    fillSchedules.Add(copy);
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Every fill of the months' schedules between the dates, in date order (income first on a
    /// day): what is available after it is the month's buffer plus all fills so far; a fill that
    /// leaves less than nothing is not valid.
    /// </summary>
    public List<object> FillPlan(string user, DateTime start, DateTime end)
    {
        lock (budgets)
        {
            var plan = new List<object>();
            foreach (var budget in budgets.Where(b => b.User == user && b.Date <= end && b.Date.AddMonths(1) > start).OrderBy(b => b.Date))
            {
                var fills = fillSchedules.Where(f => f.BudgetId == budget.Id)
                    .SelectMany(schedule => Groups(budget, schedule.BudgetItemId).SelectMany(found => Fills(budget.Date, schedule, found.Item)
                        .Select(fill => (fill.Date, fill.Amount, fill.RateId, Schedule: schedule, found.Group, found.Item))))
                    .Where(f => f.Date >= start.Date && f.Date <= end.Date)
                    .OrderBy(f => f.Date).ThenByDescending(f => f.Amount);
                var available = budget.Buffer;
                foreach (var fill in fills)
                {
                    available += fill.Amount;
                    plan.Add(new
                    {
                        fill.Date, fill.Amount, AmountAvailable = available, BufferAmount = budget.Buffer, FillRateId = fill.RateId,
                        FillScheduleId = fill.Schedule.Id, BudgetId = budget.Id, Valid = available >= 0,
                        Group = new
                        {
                            fill.Group.Id, fill.Group.Label,
                            Item = new { fill.Item.Id, fill.Item.Type, fill.Item.Label, AmountPlanned = fill.Item.AmountBudgeted },
                        },
                    });
                }
            }

            return plan;
        }
    }

    /// <summary>What was tracked per month between the dates: income by item, spending by group and item.</summary>
    public object Insights(string user, DateTime start, DateTime end)
    {
        lock (budgets)
        {
            var tracked = transactions.AllocationsByItem(user);
            decimal Total(Item item) => tracked.GetValueOrDefault(item.Id)?.Sum(a => a.Amount) ?? 0;
            var months = budgets.Where(b => b.User == user && b.Date <= end && b.Date.AddMonths(1) > start).OrderBy(b => b.Date).Select(b =>
            {
                var income = b.Groups.Where(g => g.Type == "income").SelectMany(g => g.BudgetItems).ToList();
                var spending = b.Groups.Where(g => g.Type != "income").ToList();
                return new
                {
                    b.Id, b.Date,
                    IncomeItems = income.Select(i => new { i.Label, Total = Total(i) }).ToList(),
                    ExpenseGroups = spending.Select(g => new
                    {
                        g.Label, Total = g.BudgetItems.Sum(Total), Items = g.BudgetItems.Select(i => new { i.Label, Total = Total(i) }).ToList(),
                    }).ToList(),
                    TotalIncome = income.Sum(Total),
                    TotalSpent = spending.SelectMany(g => g.BudgetItems).Sum(Total),
                };
            }).ToList();
            return new { TotalIncome = months.Sum(m => m.TotalIncome), TotalExpenses = months.Sum(m => m.TotalSpent), Budgets = months };
        }
    }

    /// <summary>Each named item's budget id and label; null when one of them is not the user's.</summary>
    public Dictionary<long, (string BudgetId, string? Label)>? Describe(string user, IEnumerable<long> itemIds)
    {
        lock (budgets)
        {
            var items = budgets.Where(b => b.User == user).SelectMany(b => Items(b).Select(i => (ItemId: i.Id, BudgetId: b.Id, i.Label))).ToDictionary(i => i.ItemId, i => (i.BudgetId, i.Label));
            var wanted = itemIds.Distinct().ToList();
            return wanted.All(items.ContainsKey) ? wanted.ToDictionary(id => id, id => items[id]) : null;
        }
    }

    /// <summary>
    /// The user's debt snowball (made on first use). "baseline" pays only each debt's minimum;
    /// the others pay the month's planned debt payments (at least the minimums) as a snowball.
    /// </summary>
    public SnowballAnswer Snowball(string user, bool baseline)
    {
        lock (budgets) return Simulate(user, baseline);
    }

    public Debt? UpdateDebt(string user, string snowballId, string debtId, DebtUpdate update)
    {
        lock (budgets)
        {
            var snowball = Snowball(user);
            if (snowball.Id != snowballId || snowball.Debts.FirstOrDefault(d => d.DebtExternalId == debtId) is not { } debt)
            {
                return null;
            }

            debt.Name = update.Name ?? debt.Name;
            debt.DebtType = update.DebtType ?? debt.DebtType;
            debt.InitialBalance = update.InitialBalance ?? debt.InitialBalance;
            debt.CurrentBalance = update.CurrentBalance ?? debt.CurrentBalance;
            debt.MinimumPayment = update.MinimumPayment ?? debt.MinimumPayment;
            debt.InterestRate = update.InterestRate ?? debt.InterestRate;
            debt.DebtClosed = update.DebtClosed ?? debt.DebtClosed;
            debt.SortOrder = update.SortOrder ?? debt.SortOrder;
            foreach (var item in budgets.Where(b => b.User == user).SelectMany(Items).Where(i => i.DebtExternalId == debtId))
            {
                item.Label = debt.Name;
            }

            return Simulate(user, false).Debts.First(d => d.DebtExternalId == debtId);
        }
    }

    private Budget? Find(string user, string id) => budgets.FirstOrDefault(b => b.User == user && b.Id == id);

    private static IEnumerable<Item> Items(Budget budget) => budget.Groups.SelectMany(g => g.BudgetItems);

    private static bool Same(string? a, string? b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    private Group NewGroup(string? label, string type) => new() { Id = ++nextId, Label = label, Type = type };

    private (string Id, List<Debt> Debts) Snowball(string user)
    {
        if (!snowballs.TryGetValue(user, out var snowball))
        {
            snowballs[user] = snowball = (Guid.NewGuid().ToString(), []);
        }

        return snowball;
    }

    private Debt? DebtOf(string user, Item item) =>
        item.DebtExternalId is null ? null : Snowball(user).Debts.FirstOrDefault(d => d.DebtExternalId == item.DebtExternalId);

    /// <summary>The same name in the month, or in another month as another kind of item, is refused as the service would.</summary>
    private Refusal? LabelConflict(string user, Budget budget, string? label, string type, long itemId)
    {
        if (Items(budget).Any(i => i.Id != itemId && Same(i.Label, label)))
        {
            return new Refusal(StatusCodes.Status400BadRequest, "item_label_conflict_target_month");
        }

        return budgets.Any(b => b.User == user && b != budget && Items(b).Any(i => Same(i.Label, label) && i.Type != type))
            ? new Refusal(StatusCodes.Status400BadRequest, "invalid_item_type")
            : null;
    }

    private Item CarriedOver(Item item, Budget budget, Dictionary<long, List<Allocation>> tracked)
    {
        var copy = item.Copy();
        copy.Id = ++nextId;
        if (item.Type == "sinking_fund")
        {
            copy.StartingBalance = item.StartingBalance + item.AmountBudgeted + (tracked.GetValueOrDefault(item.Id)?.Sum(a => a.Amount) ?? 0);
        }

        copy.DueDate = item.DueDate is { Recurring: true } due
            ? due with { Value = new DateTime(budget.Date.Year, budget.Date.Month, Math.Min(due.Value.Day, DateTime.DaysInMonth(budget.Date.Year, budget.Date.Month))) }
            : null;
        return copy;
    }

    private Budget? Change(string user, string id, Action<Budget> change)
    {
        lock (budgets)
        {
            if (Find(user, id) is not { } budget)
            {
                return null;
            }

            change(budget);
            return Render(budget);
        }
    }

    /// <summary>Applies a change to an item; answers the change's refusal, or the item as it is now.</summary>
    private object? ChangeItem(string user, string budgetId, long itemId, Func<Budget, Item, Refusal?> change)
    {
        lock (budgets)
        {
            if (Find(user, budgetId) is not { } budget || Items(budget).FirstOrDefault(i => i.Id == itemId) is not { } item)
            {
                return null;
            }

            return change(budget, item) ?? (object)RenderItem(budget, item);
        }
    }

    private IEnumerable<(Group Group, Item Item)> Groups(Budget budget, long itemId) =>
        budget.Groups.SelectMany(g => g.BudgetItems.Where(i => i.Id == itemId).Select(i => (g, i)));

    /// <summary>A schedule's fills in the month: the rates' days of the month, or every such weekday with the planned amount split evenly.</summary>
    private static IEnumerable<(DateTime Date, decimal Amount, string? RateId)> Fills(DateTime month, FillSchedule schedule, Item item)
    {
        var days = DateTime.DaysInMonth(month.Year, month.Month);
        if (schedule.Interval != "DAY_OF_WEEK")
        {
            return schedule.Rates.Select(r => (month.AddDays(Math.Min(r.Value, days) - 1), r.Amount ?? 0, r.Id));
        }

        var weekday = (DayOfWeek)(schedule.Rates.FirstOrDefault()?.Value % 7 ?? 0);
        var dates = Enumerable.Range(0, days).Select(d => month.AddDays(d)).Where(d => d.DayOfWeek == weekday).ToList();
        var total = item.Type == "income" ? item.AmountBudgeted : -item.AmountBudgeted;
        var share = Math.Truncate(total * 100 / dates.Count) / 100;
        var rest = total - share * dates.Count;
        return dates.Select((d, n) => (d, share + (n < Math.Abs(rest) * 100 ? Math.Sign(rest) * 0.01m : 0), schedule.Rates.FirstOrDefault()?.Id));
    }

    private Budget Render(Budget budget)
    {
        var copy = budget.Copy();
        var tracked = transactions.AllocationsByItem(budget.User);
        var debts = Simulate(budget.User, false).Debts.ToDictionary(d => d.DebtExternalId);
        copy.Groups = budget.Groups.Select(g => new Group
        {
            Id = g.Id, Label = g.Label, Type = g.Type,
            BudgetItems = g.BudgetItems.Select(i => RenderItem(budget, g, i, tracked, debts)).ToList(),
        }).ToList();
        var planned = Items(budget).Sum(i => i.Type == "income" ? i.AmountBudgeted : -i.AmountBudgeted);
        copy.LeftToBudget = planned;
        return copy;
    }

    private Item RenderItem(Budget budget, Item item) =>
        RenderItem(budget, budget.Groups.First(g => g.BudgetItems.Contains(item)), item, transactions.AllocationsByItem(budget.User),
            Simulate(budget.User, false).Debts.ToDictionary(d => d.DebtExternalId));

    private static Item RenderItem(Budget budget, Group group, Item item, Dictionary<long, List<Allocation>> tracked, Dictionary<string, Debt> debts)
    {
        var copy = item.Copy();
        copy.BudgetId = budget.Id;
        copy.BudgetGroupId = group.Id;
        copy.Allocations = tracked.GetValueOrDefault(item.Id) ?? [];
        copy.AmountSpent = copy.Allocations.Sum(a => a.Amount);
        copy.AmountRemaining = item.Type switch
        {
            "income" => item.AmountBudgeted - copy.AmountSpent,
            "sinking_fund" => item.AmountBudgeted + copy.AmountSpent + item.StartingBalance,
            _ => item.AmountBudgeted + copy.AmountSpent,
        };
        if (item.DebtExternalId is not null)
        {
            if (debts.TryGetValue(item.DebtExternalId, out var debt))
            {
                copy.Label = debt.Name;
                copy.DebtBalance = debt.CurrentBalance;
                copy.OriginalStartingBalance = debt.InitialBalance;
                copy.MinimumPayment = debt.MinimumPayment;
                copy.InterestRate = debt.InterestRate;
                copy.DebtTypeExternalId = debt.DebtType;
                copy.PayoffDate = debt.DebtPayoffDate;
                copy.RecommendedPayment = debt.RecommendedPayment;
            }
            else
            {
                copy.SnowballExternalId = null;
            }
        }

        return copy;
    }

    /// <summary>
    /// Month by month from this month: interest (yearly percent) is added, every open debt gets
    /// its minimum, and in a snowball the rest of the monthly payoff budget goes to the smallest
    /// balance, so a paid-off debt's payment rolls on. A debt not paid off in 50 years gets no date.
    /// </summary>
    private SnowballAnswer Simulate(string user, bool baseline)
    {
        var snowball = Snowball(user);
        var debts = snowball.Debts.OrderBy(d => d.SortOrder).Select(d => d.Copy()).ToList();
        var start = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1);
        var thisMonth = budgets.Where(b => b.User == user && b.Date <= start).MaxBy(b => b.Date);
        var minimums = debts.Where(d => !d.DebtClosed).Sum(d => d.MinimumPayment);
        var planned = thisMonth is null ? 0 : Items(thisMonth).Where(i => debts.Any(d => d.DebtExternalId == i.DebtExternalId)).Sum(i => i.AmountBudgeted);
        var monthly = baseline ? minimums : Math.Max(planned, minimums);
        var open = debts.Where(d => !d.DebtClosed && d.CurrentBalance > 0).Select(d => (Debt: d, Balance: new[] { d.CurrentBalance })).ToList();
        debts.ForEach(d => { d.AmountPaid = d.InitialBalance - d.CurrentBalance; d.RecommendedPayment = 0; d.DebtPayoffDate = d.CurrentBalance <= 0 ? start : null; });

        for (var month = 1; month <= 600 && open.Count > 0; month++)
        {
            var left = monthly;
            foreach (var (debt, balance) in open)
            {
                balance[0] += Math.Round(balance[0] * debt.InterestRate / 1200, 2);
                left -= Pay(debt, balance, Math.Min(debt.MinimumPayment, balance[0]), month);
            }

            foreach (var (debt, balance) in open.Where(_ => !baseline).OrderBy(o => o.Balance[0]).ToList())
            {
                left -= Pay(debt, balance, Math.Max(0, Math.Min(left, balance[0])), month);
            }

            foreach (var paidOff in open.Where(o => o.Balance[0] <= 0).ToList())
            {
                paidOff.Debt.DebtPayoffDate = start.AddMonths(month - 1);
                open.Remove(paidOff);
            }
        }

        return new SnowballAnswer(snowball.Id, open.Count == 0 ? debts.Max(d => d.DebtPayoffDate) : null, debts,
            debts.Sum(d => d.InitialBalance), debts.Sum(d => d.CurrentBalance), debts.Sum(d => d.AmountPaid ?? 0), minimums, 0, monthly,
            open.Count == 0 ? null : "debts_not_paid_off");
    }

    private static decimal Pay(Debt debt, decimal[] balance, decimal payment, int month)
    {
        balance[0] -= payment;
        if (month == 1)
        {
            debt.RecommendedPayment += payment;
        }

        return payment;
    }
}
