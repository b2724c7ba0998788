using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Shared.Services;

namespace EveryDollar.Domains.Budget.Services.DueDates;

/// <summary>
/// <inheritdoc cref="IScheduleReminderService"/>
/// </summary>
public class ScheduleReminderService : IScheduleReminderService
{
	private readonly IDateTimeProvider dateTimeProvider;
	private readonly IScheduleNotifications notificationScheduleService;
	private readonly ILocalDataService localDataService;

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.Budgets"/>
	/// </summary>
	public IReadOnlyCollection<IBudgetModel> Budgets { get; set; } = new List<IBudgetModel>();

    /// <summary>
    /// Creates an instance of the <see cref="ScheduleReminderService"/> object.
    /// </summary>
    /// <param name="dateTimeProvider">Provides current DateTime information.</param>
    /// <param name="notificationScheduleService">Service used to schedule local notifications.</param>
    /// <param name="localDataService">Service used to save information to a device's local data store.</param>
    public ScheduleReminderService(IDateTimeProvider dateTimeProvider,
		IScheduleNotifications notificationScheduleService,
		ILocalDataService localDataService)
	{
		this.dateTimeProvider = dateTimeProvider;
		this.notificationScheduleService = notificationScheduleService;
		this.localDataService = localDataService;
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.BudgetResetAsync(IBudgetModel)"/>
	/// </summary>
	public Task BudgetResetAsync(IBudgetModel budget)
	{
		return Task.CompletedTask;
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.BudgetItemDeletedAsync(IBudgetItemModel)"/>
	/// </summary>
	public async Task BudgetItemDeletedAsync(IBudgetItemModel budgetItem)
	{
		if (budgetItem is not IDueDateBudgetItemModel dueDateBudgetItemModel)
		{
			return;
		}

		// Only the reminder for this item's own budget is cleared; other months keep theirs.
		await ClearNotificationForBudgetAsync(dueDateBudgetItemModel.BudgetId, dueDateBudgetItemModel.Label);
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.BudgetClonedAsync(IEnumerable{IBudgetGroupItemModel})"/>
	/// </summary>
	public async Task BudgetClonedAsync(IEnumerable<IBudgetGroupItemModel> budgetItems)
	{
		// Items without a due date are skipped, and each remaining item gets a fresh id stored
		// before its notification is scheduled.
		foreach (var budgetItem in budgetItems.OfType<IDueDateBudgetItemModel>().Where(b => b.DueDate.HasValue))
		{
			var dueDate = budgetItem.DueDate!.Value;
			var label = budgetItem.Label;
			var notificationId = await SaveReminderStatus(budgetItem.BudgetId, budgetItem.Label);

			ScheduleReminder(dueDate, label, notificationId);
		}
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.ScheduleAndSaveReminderAsync(DateTime?, string, string, bool)"/>
	/// </summary>
	public async Task ScheduleAndSaveReminderAsync(DateTime? dueDate, string budgetId, string label, bool isRecurring)
	{
		if (dueDate is null)
		{
			return;
		}

		// A one-off due date schedules only for its own budget; recurring dates spread to every
		// later budget.
		if (isRecurring == false)
		{
			var date = dueDate.Value;
			var itemLabel = label;
			var notificationId = await SaveReminderStatus(budgetId, label);
			ScheduleReminder(date, itemLabel, notificationId);
			return;
		}

		await ScheduleFutureReminders(dueDate.Value, budgetId, label);
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.ClearNotificationForBudgetAsync(string, string)"/>
	/// </summary>
	public async Task ClearNotificationForBudgetAsync(string budgetId, string label)
	{
		// When nothing is stored the id is 0, and that 0 is still passed to cancel.
		var idToDelete = await RemoveReminderStatusForBudgetAsync(budgetId, label);
		notificationScheduleService.CancelNotification(idToDelete);
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.ClearAllNotificationsAsync(string)"/>
	/// </summary>
	public async Task ClearAllNotificationsAsync(string label)
	{
		var ids = await RemoveReminderStatusAsync(label);
		foreach (var id in ids)
		{
			notificationScheduleService.CancelNotification(id.Id);
		}
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.GetScheduledReminder" />
	/// </summary>
	public ScheduledReminder GetScheduledReminder(string reminderKey)
	{
		return localDataService.TryLoad(reminderKey, out ScheduledReminder notificationSchedule)
			? notificationSchedule
			: null;
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.SetScheduledReminder(ScheduledReminder, string)"/>
	/// </summary>
	public Task SetScheduledReminder(ScheduledReminder scheduledReminder, string scheduledReminderKey)
	{
		// The notification is scheduled first, then the reminder is saved under the key so it can
		// be reloaded and cancelled later.
		notificationScheduleService.ScheduleReminder(scheduledReminder);

		return localDataService.SaveAsync(scheduledReminderKey, scheduledReminder);
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.CancelScheduledReminder(int, string)" />
	/// </summary>
	public void CancelScheduledReminder(int scheduledReminderId, string scheduledReminderKey)
	{
		notificationScheduleService.CancelNotification(scheduledReminderId);
		localDataService.Delete(scheduledReminderKey);
	}

	/// <summary>
	/// <inheritdoc cref="IScheduleReminderService.GetReminderStatus(string, string)"/>
	/// </summary>
	public bool GetReminderStatus(string budgetId, string budgetItemLabel)
	{
		return localDataService.TryLoad("DueDateReminders", out DueDateReminderDictionary dictionary) &&
		       dictionary is not null &&
		       dictionary.ContainsKey(budgetItemLabel) &&
		       dictionary[budgetItemLabel].Notifications.FirstOrDefault(n => n.BudgetId == budgetId) != null;
	}

	// Formats message associated with due date reminder notifications
	private static string GetDueDateReminderMessage(DateTime dueDate, string label)
	{
		return $"Reminder: {label} is due on {dueDate.Date:MMMM d}";
	}

	/// <summary>
	/// Schedules notifications for the current and any future budgets starting with <paramref name="budgetId"/>
	/// </summary>
	/// <param name="dueDate">DateTime used to schedule notification</param>
	/// <param name="budgetId">The budget Id representing the budget containing the budget item with the due date.</param>
	/// <param name="label">Label of the budget item with the due date</param>
	private async Task ScheduleFutureReminders(DateTime dueDate, string budgetId, string label)
	{
		if (Budgets.Any() == false)
		{
			// Recurring reminders need the budget list to find later months, so an empty list is
			// an error.
			throw new Exception("Budgets must be set before a notification can be scheduled");
		}

		// Find current budget month
		var currentBudget = Budgets.First(b => b.Id == budgetId);

		// Find all future budgets
		var futureBudgets = Budgets.Where(b => !string.IsNullOrEmpty(b.Id) && b.Month >= currentBudget.Month);
		// Budgets with an empty id are skipped; months on or after the current budget's month are
		// included.
		foreach (var budget in futureBudgets)
		{
			var daysInMonth = DateTime.DaysInMonth(budget.Month.Year, budget.Month.Month);
			// The day is clamped to the month's length, e.g. a due day of 31 becomes 28 in a
			// 28-day February.
			var day = dueDate.Day > daysInMonth ? daysInMonth : dueDate.Day;

			// Create new date with same day from source with future budget's month and year
			var scheduleDate = new DateTime(budget.Month.Year, budget.Month.Month, day);

			// Start date should be next matching day in each future budget
			var notificationId = await SaveReminderStatus(budget.Id, label);

			// Schedule reminders for each month of due dates
			ScheduleReminder(scheduleDate, label, notificationId);
		}
	}

	// Launches calculation concerning when notification should be scheduled
	private void ScheduleReminder(DateTime dueDate, string label, int notificationId)
	{
		// Despite its name, this is true once the current time is past 8 PM today.
		var isBeforeNotificationTime = dateTimeProvider.Now() > dateTimeProvider.Today().Add(new TimeSpan(20, 0, 0));

		// If the due date is greater than or equal to 3 days from today
		if (dueDate.AddDays(-3) >= dateTimeProvider.Today())
		{
			if (isBeforeNotificationTime && dueDate.AddDays(-3).Date == dateTimeProvider.Today().Date)
			{
				ScheduleReminderTomorrow(dueDate, label, notificationId);
				return;
			}
			ScheduleReminderThreeDaysBeforeDue(dueDate, label, notificationId);
			return;
		}

		// If the due date is greater than or equal to one day from today
		if (dueDate.AddDays(-1) >= dateTimeProvider.Today())
		{
			if (isBeforeNotificationTime)
			{
				ScheduleReminderTomorrow(dueDate, label, notificationId);
				return;
			}

			ScheduleReminderToday(dueDate, label, notificationId);
			return;
		}

		// If the due date is today and it is before 8PM
		if (dueDate >= dateTimeProvider.Today() && isBeforeNotificationTime == false)
		{
			ScheduleReminderToday(dueDate, label, notificationId);
		}
	}

	// Launch method to schedule notifications for the current day around 8PM
	private void ScheduleReminderToday(DateTime dueDate, string label, int notificationId)
	{
		notificationScheduleService.Schedule(dateTimeProvider.Today().Add(new TimeSpan(20, 0, 0)), GetDueDateReminderMessage(dueDate, label), notificationId);
	}

	// Launch method to schedule notifications for the next day around 8PM
	private void ScheduleReminderTomorrow(DateTime dueDate, string label, int notificationId)
	{
		notificationScheduleService.Schedule(dateTimeProvider.Today().Add(new TimeSpan(1, 20, 0, 0)), GetDueDateReminderMessage(dueDate, label), notificationId);
	}

	// Launch method to schedule notifications for three days before the due date around 8PM
	private void ScheduleReminderThreeDaysBeforeDue(DateTime dueDate, string label, int notificationId)
	{
		// Three days before the due date, at 8 PM.
		notificationScheduleService.Schedule(dueDate.Add(new TimeSpan(-3, 20, 0, 0)), GetDueDateReminderMessage(dueDate, label), notificationId);
	}

	// Saves notification Id's into local data. Stores information we need to clear notifications.
	private async Task<int> SaveReminderStatus(string budgetId, string label)
	{
		// The id is taken before the dictionary is changed, so it is one more than the highest id
		// stored.
		var id = GetNextNotificationId();

		DueDateReminder dueDateReminder;
		if (!localDataService.TryLoad("DueDateReminders", out DueDateReminderDictionary dueDateReminderDictionary))
		{
			dueDateReminderDictionary = new DueDateReminderDictionary();
		}

		if (dueDateReminderDictionary != null && dueDateReminderDictionary.TryGetValue(label, out var reminder))
		{
			dueDateReminder = reminder;
			var notification = dueDateReminder.Notifications.FirstOrDefault(n => n.BudgetId == budgetId);
			// Only one notification per label and budget is kept, so an earlier one is cancelled
			// and replaced.
			if (notification != null)
			{
				// Delete previous notification with same label associated with same budget Id
				notificationScheduleService.CancelNotification(notification.Id);
				dueDateReminder.Notifications.Remove(notification);
			}

			dueDateReminder.Notifications.Add(new DueDateReminderNotification { Id = id, BudgetId = budgetId });
			dueDateReminderDictionary[label] = dueDateReminder;
		}
		else
		{
			dueDateReminder = new DueDateReminder
			{
				Label = label,
				Notifications = new List<DueDateReminderNotification>(1)
				{
					new DueDateReminderNotification { Id = id, BudgetId = budgetId }
				}
			};

			dueDateReminderDictionary?.Add(label, dueDateReminder);
		}

		if (dueDateReminderDictionary != null)
		{
			await localDataService.SaveAsync("DueDateReminders", dueDateReminderDictionary);
		}

		return id;
	}

	private async Task<int> RemoveReminderStatusForBudgetAsync(string budgetId, string label)
	{
		if (!localDataService.TryLoad("DueDateReminders", out DueDateReminderDictionary dueDateReminderDictionary))
		{
			return 0;
		}

		var existingId = 0;

		if (dueDateReminderDictionary is not null && dueDateReminderDictionary.TryGetValue(label, out var reminder))
		{
			var notification = reminder.Notifications.FirstOrDefault(n => n.BudgetId == budgetId);

			if (notification == null)
			{
				return 0;
			}

			reminder.Notifications.Remove(notification);

			// A label left with no notifications is removed, so the dictionary holds no empty
			// entries.
			if (reminder.Notifications.Count == 0)
			{
				dueDateReminderDictionary.Remove(label);
			}

			existingId = notification.Id;

			await localDataService.SaveAsync("DueDateReminders", dueDateReminderDictionary);
		}

		return existingId;
	}

	private async Task<List<DueDateReminderNotification>> RemoveReminderStatusAsync(string label)
	{
		if (!localDataService.TryLoad("DueDateReminders", out DueDateReminderDictionary dueDateReminderDictionary))
		{
			return new List<DueDateReminderNotification>();
		}

		var ids = new List<DueDateReminderNotification>();

		if (dueDateReminderDictionary is not null && dueDateReminderDictionary.ContainsKey(label))
		{
			ids.AddRange(dueDateReminderDictionary[label].Notifications);

			dueDateReminderDictionary.Remove(label);

			await localDataService.SaveAsync("DueDateReminders", dueDateReminderDictionary);
		}

		return ids;
	}

	// Notification Ids are unique across the app. This method gets the next unique ID.
	private int GetNextNotificationId()
	{
		var nextId = 1;
		if (!localDataService.TryLoad("DueDateReminders", out DueDateReminderDictionary dueDateReminderDictionary))
		{
			return nextId;
		}

		if (dueDateReminderDictionary != null)
		{
			// Ids start at 1 when nothing is stored; removed ids can be reused once they are no
			// longer the highest.
			nextId = dueDateReminderDictionary.SelectMany(d => d.Value.Notifications.Select(n => n.Id))
				.DefaultIfEmpty().Max() + 1;
		}

		return nextId;
	}
}
