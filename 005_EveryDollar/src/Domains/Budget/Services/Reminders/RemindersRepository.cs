/*
 * Holds the single track-transactions reminder as an observable property and keeps it in step with
 * the reminder service under the fixed key "TrackTransactionsReminder". The constructor loads any
 * saved reminder, so the property reflects stored state from the start. Creating a reminder sets
 * the property and asks the service to schedule and store it. Cancelling cancels the notification
 * by the reminder's Id, deletes the stored entry and clears the property.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Services.DueDates;

namespace EveryDollar.Domains.Budget.Services.Reminders;

/// <summary>
/// <inheritdoc cref="IRemindersRepository"/>
/// </summary>
public class RemindersRepository : ObservableObject, IRemindersRepository
{
	private readonly IScheduleReminderService scheduleReminderService;

	private ScheduledReminder trackTransactionReminder;

	/// <summary>
	/// Instantiates a new instance of the <see cref="RemindersRepository"/> class.
	/// </summary>
	/// <param name="scheduleReminderService">Service for managing reminder data</param>
	public RemindersRepository(IScheduleReminderService scheduleReminderService)
	{
		this.scheduleReminderService = scheduleReminderService;
		InitializeReminders();
	}

	/// <summary>
	/// <inheritdoc cref="IRemindersRepository.TrackTransactionsReminder"/>
	/// </summary>
	public ScheduledReminder TrackTransactionsReminder
	{
		get => trackTransactionReminder;
		// SetProperty raises a change notification only when the value differs, so bound views
		// update on load, create and cancel.
		set => SetProperty(ref trackTransactionReminder, value);
	}

	/// <summary>
	/// <inheritdoc cref="IRemindersRepository.CreateTrackTransactionsReminder"/>
	/// </summary>
	public void CreateTrackTransactionsReminder(ScheduledReminder reminder)
	{
		TrackTransactionsReminder = reminder;
		// The property is set before the service call, so observers see the new reminder while it
		// is being stored.
		scheduleReminderService.SetScheduledReminder(reminder, "TrackTransactionsReminder");
	}

	/// <summary>
	/// <inheritdoc cref="IRemindersRepository.CancelTrackTransactionsReminder"/>
	/// </summary>
	public void CancelTrackTransactionsReminder()
	{
		// With no current reminder there is nothing to cancel, so the call does nothing.
		if (TrackTransactionsReminder != null)
		{
			scheduleReminderService.CancelScheduledReminder(TrackTransactionsReminder.Id, "TrackTransactionsReminder");
			TrackTransactionsReminder = null;
		}
	}

	private void InitializeReminders()
	{
		// When nothing is stored under the key the service returns null, which leaves the property
		// null.
		TrackTransactionsReminder = scheduleReminderService.GetScheduledReminder("TrackTransactionsReminder");
	}
}
