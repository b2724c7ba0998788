namespace EveryDollar.Domains.Budget.Services.DueDates;

/// <summary>
/// Model for a notification associated with a reminder of a budget item due on a specific day
/// </summary>
public class DueDateReminderNotification
{
	/// <summary>
	/// The unique Id of the notification
	/// </summary>
	public int Id { get; init; }

	/// <summary>
	/// The Id of the budget associated with the notification
	/// </summary>
	public string BudgetId { get; init; }
}
