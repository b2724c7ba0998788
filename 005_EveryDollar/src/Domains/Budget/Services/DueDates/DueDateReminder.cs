namespace EveryDollar.Domains.Budget.Services.DueDates;

/// <summary>
/// Model for a notification reminder for an item due on a specific day
/// </summary>
public class DueDateReminder
{
	/// <summary>
	/// The label of the budget item associated with the notification reminder
	/// </summary>
	public string Label { get; init; }

	/// <summary>
	/// A list of notifications of all budget items of recurring due dates sharing the same label
	/// </summary>
	public List<DueDateReminderNotification> Notifications { get; init; } = new List<DueDateReminderNotification>();
}
