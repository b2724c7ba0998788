/*
 * Shows and changes the daily track-transactions reminder through the reminders repository, and
 * reads and records notification permission through the settings repository. From construction
 * until Dispose, it listens to the repository's PropertyChanged and re-raises its two reminder
 * properties on any change, so the page refreshes after a create or a cancel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Domains.Budget.Services.Reminders;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The reminders page: the daily "track your transactions" reminder, scheduled through the
/// reminders repository.
/// </summary>
public class RemindersViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// The fixed id that the reminder is created under.
    /// </summary>
    private const int TrackTransactionsReminderId = 1;
    private readonly IRemindersRepository remindersRepository;
    private readonly ISettingsRepository settingsRepository;

    public RemindersViewModel(IRemindersRepository remindersRepository, ISettingsRepository settingsRepository)
    {
        this.remindersRepository = remindersRepository;
        this.settingsRepository = settingsRepository;
        // The repository holds a reference to this handler, so Dispose must be called to detach
        // it.
        this.remindersRepository.PropertyChanged += OnRemindersChanged;
    }

    public bool HasTrackTransactionsReminderSet => remindersRepository.TrackTransactionsReminder != null;

    /// <summary>
    /// This is empty when no reminder is set, so the row shows no detail.
    /// </summary>
    public string TrackTransactionDetailsLabel => HasTrackTransactionsReminderSet ? "Every day" : string.Empty;

    public bool NotificationsEnabled => settingsRepository.NotificationsEnabled;

    public bool HasPreviouslyAllowedPushNotifications() => settingsRepository.HasPreviouslyAllowedPushNotifications();

    public Task SetPreviouslyAllowedPushNotifications(bool value) => settingsRepository.SetPreviouslyAllowedPushNotifications(value);

    /// <summary>
    /// Repeats daily with an interval value of 1, that is every day.
    /// </summary>
    public void SetTrackTransactionsReminder()
        => remindersRepository.CreateTrackTransactionsReminder(new ScheduledReminder
        {
            Id = TrackTransactionsReminderId,
            RepeatInterval = RepeatInterval.Daily,
            IntervalValue = 1,
            NotificationTitle = "Track your transactions",
            NotificationBody = "Take a minute to track today's transactions in EveryDollar.",
        });

    public void CancelTrackTransactionsReminder() => remindersRepository.CancelTrackTransactionsReminder();

    public void Dispose() => remindersRepository.PropertyChanged -= OnRemindersChanged;

    private void OnRemindersChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        OnPropertyChanged(nameof(HasTrackTransactionsReminderSet));
        OnPropertyChanged(nameof(TrackTransactionDetailsLabel));
    }
}
