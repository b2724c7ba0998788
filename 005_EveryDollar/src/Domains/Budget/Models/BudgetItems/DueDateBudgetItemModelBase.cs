/*
 * Adds a due date, a monthly recurrence flag and on-device reminders to a budget item model.
 * Due-date state is loaded from the item contract. It changes through the budget repository on
 * save, delete and rename, and is then replaced by what the server returned; each of these raises
 * DueDateChanged. Reminders go through the schedule reminder service, looked up by budget ID and
 * label, so a rename moves an existing reminder to the new label. Both constructors subscribe to
 * the settings repository's PropertyChanged, Dispose unsubscribes, and a notification-setting
 * change is passed on as this model's own property change.
 */
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using EveryDollar.Domains.Budget.Events;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Base class for Expense and Debt Types of budget Items
/// </summary>
public abstract class DueDateBudgetItemModelBase : BudgetItemModelBase, IDueDateBudgetItemModel
{
    /// <summary>
    /// Shared services supplied at construction and reused by the copy constructor;
    /// settingsRepository is also subscribed to for change notifications.
    /// </summary>
    private readonly IScheduleReminderService scheduleReminderService;
    private readonly ISettingsRepository settingsRepository;

    /// <summary>
    /// Guards Dispose so the unsubscribe and base.Dispose run only on the first call.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// Backing fields; the private setters go through SetProperty, while the copy constructor
    /// writes these fields directly.
    /// </summary>
    private DateTime? dueDate;
    private bool isRecurring;

    protected DueDateBudgetItemModelBase(
        BudgetItemContract budgetItem,
        BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository,
        IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures,
        int position,
        DateTime budgetMonth,
        int groupPosition,
        FillSchedule fillschedule,
        ISettingsRepository settingsRepository,
        DateTime? today = null)
        : base(budgetItem, budgetGroup, budgetRepository, allocationSyncService, appFeatures, position, budgetMonth, groupPosition, fillschedule, today)
    {
        this.scheduleReminderService = scheduleReminderService;
        this.settingsRepository = settingsRepository;

        // Every instance subscribes here, copies included, so each one must be disposed to detach
        // from the settings repository.
        this.settingsRepository.PropertyChanged += this.SettingsRepositoryOnPropertyChanged;

        // Uses the property setters, so change notifications fire; a contract without a due date
        // yields a null date and a non-recurring item.
        DueDate = budgetItem.DueDate?.Date;
        IsRecurring = budgetItem.DueDate?.IsRecurringMonthly ?? false; // Default to false for backward compatibility
    }

    protected DueDateBudgetItemModelBase(DueDateBudgetItemModelBase budgetItem)
        : base(budgetItem)
    {
        this.scheduleReminderService = budgetItem.scheduleReminderService;
        this.settingsRepository = budgetItem.settingsRepository;

        this.settingsRepository.PropertyChanged += this.SettingsRepositoryOnPropertyChanged;

        // Here the source is a DateTime?, so .Date drops any time of day; writing the fields
        // directly raises no notifications.
        this.dueDate = budgetItem.DueDate?.Date;
        this.isRecurring = budgetItem.IsRecurring;
    }

    /// <summary>
    /// Raised after a save that changed something, after a delete, and after a label change (with
    /// default arguments); PreviousIsRecurring holds the flag from before the change.
    /// </summary>
    public event EventHandler<DueDateChangeEventArgs> DueDateChanged;

    public DateTime? DueDate { get => this.dueDate; private set => this.SetProperty(ref this.dueDate, value); }

    public bool IsRecurring { get => this.isRecurring; private set => this.SetProperty(ref this.isRecurring, value); }

    /// <summary>
    /// Indicates if reminders are set for this budget
    /// </summary>
    public bool IsReminding => this.scheduleReminderService.GetReminderStatus(this.BudgetId, this.Label);

    /// <summary>
    /// Proxies the app feature flag; OnAppFeatureChanged re-raises its change notification.
    /// </summary>
    public bool IsScheduledRemindersEnabled => this.AppFeatures.IsScheduledRemindersEnabled;

    /// <summary>
    /// Read live from the settings repository; SettingsRepositoryOnPropertyChanged raises this
    /// property's change notification.
    /// </summary>
    public bool NotificationsEnabled => this.settingsRepository.NotificationsEnabled;

    public bool HasPreviouslyAllowedPushNotifications => this.settingsRepository.HasPreviouslyAllowedPushNotifications();

    /// <summary>
    /// Each read calls the repository again with true and returns that new task.
    /// </summary>
    public Task SetPreviouslyAllowedPushNotifications => this.settingsRepository.SetPreviouslyAllowedPushNotifications(true);

    public void UpdateRecurringDueDate(DateTime? newDueDate)
    {
        if (newDueDate.HasValue)
        {
            // NOTE: only set day of month because this is a recurring due date
            var lastDayOfMonth = DateTime.DaysInMonth(this.BudgetMonth.Year, this.BudgetMonth.Month);
            // Clamps the day to the budget month's length: in a 30-day budget month, a date on day
            // 31 becomes day 30. The new date's own month and year are ignored.
            var day = newDueDate.Value.Day > lastDayOfMonth ? lastDayOfMonth : newDueDate.Value.Day;

            DueDate = new DateTime(this.BudgetMonth.Year, this.BudgetMonth.Month, day);
        }
        else
        {
            DueDate = null;
        }

        // Any supplied date marks the item recurring; null clears both the date and the flag.
        // Nothing is sent to the repository here.
        IsRecurring = newDueDate.HasValue;
    }

    public async Task SaveDueDateAsync(DateTime newDueDate, bool isRecurringMonthly, bool isRemindingOnDevice, CancellationToken cancellationToken)
    {
        // Compares a DateTime with a DateTime?, so a null current date counts as a change. If
        // neither value differs, no request is sent and only the reminder check below runs.
        if ((newDueDate != this.DueDate) || (isRecurringMonthly != IsRecurring))
        {
            // Captured before IsRecurring is overwritten, so the event can report the previous
            // flag.
            var isRecurringPrevValue = this.isRecurring;
            // Set before the request, so listeners see the new values while it runs; on success
            // they are replaced by what the server returned.
            DueDate = newDueDate;
            IsRecurring = isRecurringMonthly;
            var dueDateContract = new DueDateContract { Date = newDueDate, IsRecurringMonthly = isRecurringMonthly };
            var result = await this.BudgetRepository.UpdateBudgetItemDueDateAsync(this.BudgetId, this.Id, dueDateContract, cancellationToken);

            if (!result.IsSuccessful)
            {
                // Thrown before the event and the reminder step, so a failed save also leaves
                // reminders unchanged.
                throw new DueDateSaveException(result.StatusCode, result.Error);
            }

            DueDate = result.Data?.Date;
            // Null response data clears the date and makes the item non-recurring.
            IsRecurring = result.Data?.IsRecurringMonthly ?? false; // Default to false for backward compatibility

            this.DueDateChanged?.Invoke(this, new DueDateChangeEventArgs { PreviousIsRecurring = isRecurringPrevValue });
        }

        // Checked apart from the date change, so reminders can be toggled without changing the
        // date; IsReminding asks the reminder service on every read.
        if (isRemindingOnDevice != this.IsReminding)
        {
            if (isRemindingOnDevice)
            {
                // Schedule on-device reminders. Just always hit this endpoint for now since we don't have a way to set device reminders without it
                await this.scheduleReminderService.ScheduleAndSaveReminderAsync(this.DueDate, this.BudgetId, this.Label, this.IsRecurring);
            }
            else
            {
                //clear device reminders
                await this.scheduleReminderService.ClearAllNotificationsAsync(this.Label);
            }
        }
    }

    public async Task DeleteDueDateAsync(CancellationToken cancellationToken)
    {
        // The server delete runs first; on failure the exception is thrown before local state, the
        // event or any notifications change.
        var result = await this.BudgetRepository.DeleteBudgetItemDueDateAsync(this.BudgetId, this.Id, cancellationToken);

        if (!result.IsSuccessful)
        {
            throw new DueDateDeleteException(result.StatusCode, result.Error);
        }

        // Read before the reset, so the event reports the flag the item had before deletion.
        var previousIsRecurring = this.isRecurring;
        IsRecurring = false;
        DueDate = null;

        this.DueDateChanged?.Invoke(this, new DueDateChangeEventArgs { PreviousIsRecurring = previousIsRecurring });

        // Clear all scheduled notifications since the due date is gone
        await this.scheduleReminderService.ClearAllNotificationsAsync(this.Label);
    }

    public override async Task SaveLabelAsync(string newLabel, CancellationToken cancellationToken)
    {
        // Captured before Label is overwritten, because the reminder must be moved off the old
        // label.
        var oldLabel = this.Label;

        var result = await this.BudgetRepository.UpdateBudgetItemLabelAsync(this.BudgetId, this.Id, newLabel, cancellationToken);

        if (!result.IsSuccessful)
        {
            throw new BudgetItemUpdateException(result.StatusCode, result.Error, "Unable to save budget item label");
        }

        // All three values come from the server's copy of the item, so a rename also refreshes the
        // due date and recurrence.
        Label = result.Data.Label;
        DueDate = result.Data.DueDate?.Date;
        IsRecurring = result.Data.DueDate?.IsRecurringMonthly ?? false; // Default to false for backward compatibility

        // Receives the requested newLabel, not result.Data.Label.
        await this.OnLabelChangedAsync(oldLabel, newLabel);
    }

    /// <summary>
    /// Reminders are keyed by label, so the old one is cleared before a new one is scheduled under
    /// the new label. A new one is scheduled only where one existed before.
    /// </summary>
    protected override async Task OnLabelChangedAsync(string oldLabel, string newLabel)
    {
        // Read before the clear below, which targets the same budget and old label.
        var wasReminding = this.scheduleReminderService.GetReminderStatus(this.BudgetId, oldLabel);
        // Clear reminder for old name
        await this.scheduleReminderService.ClearNotificationForBudgetAsync(this.BudgetId, oldLabel);
        // Set Reminder for new name
        if (wasReminding)
        {
            // Rescheduled under the new label with the current due date and recurrence.
            await this.scheduleReminderService.ScheduleAndSaveReminderAsync(this.DueDate, this.BudgetId, newLabel, this.isRecurring);
        }

        // Base handling runs after the reminders have moved and before the event is raised.
        await base.OnLabelChangedAsync(oldLabel, newLabel);

        // The notification may need to change if the item is no longer part of the group
        this.DueDateChanged?.Invoke(this, new DueDateChangeEventArgs());
    }

    protected override void OnAppFeatureChanged(string propertyName)
    {
        base.OnAppFeatureChanged(propertyName);

        // IsScheduledRemindersEnabled only proxies AppFeatures, so its change is re-raised here
        // after the base handler runs.
        if (propertyName == nameof(IAppFeatures.IsScheduledRemindersEnabled))
        {
            this.OnPropertyChanged(nameof(this.IsScheduledRemindersEnabled));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (this.disposed)
        {
            return;
        }

        if (disposing)
        {
            // Only managed disposal detaches the handler; the flag and base.Dispose run in both
            // cases.
            this.settingsRepository.PropertyChanged -= this.SettingsRepositoryOnPropertyChanged;
        }

        this.disposed = true;
        base.Dispose(disposing);
    }

    private void SettingsRepositoryOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other settings changes are ignored.
        if (e.PropertyName == nameof(ISettingsRepository.NotificationsEnabled))
        {
            this.OnPropertyChanged(nameof(this.NotificationsEnabled));
        }
    }
}
