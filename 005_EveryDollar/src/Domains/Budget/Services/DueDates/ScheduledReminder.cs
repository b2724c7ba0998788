using EveryDollar.Domains.Budget.Services.Reminders;
using Newtonsoft.Json;

namespace EveryDollar.Domains.Budget.Services.DueDates;

/// <summary>
/// Model for a scheduled reminder
/// </summary>
[JsonObject
(
	NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy),
	ItemNullValueHandling = NullValueHandling.Ignore
)]
public class ScheduledReminder
{
	/// <summary>
	/// The unique Id of the notification
	/// </summary>
	public int Id { get; set; }

	/// <summary>
	/// The interval type between reminders
	/// </summary>
	public RepeatInterval RepeatInterval { get; set; }

	/// <summary>
	/// If a <see cref="RepeatInterval"/> is supplied, it defines the number of days between each notification
	/// </summary>
	public int IntervalValue { get; set; }

	/// <summary>
	/// The title of the notification
	/// </summary>
	public string NotificationTitle { get; set; }

	/// <summary>
	/// The body of the notification
	/// </summary>
	public string NotificationBody { get; set; }
}
