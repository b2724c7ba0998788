/*
 * Backs a due-date editing page. The picker date, the monthly-repeat flag and the reminder flag
 * start as copies of the model's values and are edited locally until SaveDueDateAsync writes all
 * three back. A change to any of the three refreshes the derived flags and recomputes CanSave. The
 * model is observed: an outside DueDate change overwrites the picker, and other changes may
 * refresh the reminder fields. Dispose detaches that handler.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public sealed class BudgetItemDueDateDetailsPageViewModel : ObservableObject, IDisposable
{
    private readonly IDueDateBudgetItemModel model;
    private DateTime? pickerDate;
    private bool isDueDateRecurringMonthly;
    private bool isReminding;
    private bool canSave;

    public BudgetItemDueDateDetailsPageViewModel(IDueDateBudgetItemModel model)
    {
        this.model = model;
        pickerDate = this.model.DueDate;
        isDueDateRecurringMonthly = this.model.IsRecurring;
        isReminding = this.model.IsReminding;
        this.model.PropertyChanged += OnModelPropertyChanged;
    }

    /// <summary>
    /// The picker range runs from the model's BudgetMonth value to the end of that month.
    /// </summary>
    public DateTime MaximumDueDate => model.BudgetMonth.GetEndOfMonth();

    public DateTime MinimumDueDate => model.BudgetMonth;

    public bool IsScheduledRemindersEnabled => model.IsScheduledRemindersEnabled;

    public string RemindMeDescription => !model.IsScheduledRemindersEnabled
        ? "Reminders are a Premium feature."
        : "When turned on, we will notify you three days before this is due.";

    /// <summary>
    /// This reads the model's saved date, not the picker, yet it is re-raised after every local
    /// edit.
    /// </summary>
    public bool IsDueDateSet => model.DueDate != null;

    public bool NotificationsEnabled => model.NotificationsEnabled;

    public bool IsDueDateRecurringMonthly
    {
        get => isDueDateRecurringMonthly;
        set
        {
            if (SetProperty(ref isDueDateRecurringMonthly, value))
            {
                UpdateDateDependencies();
            }
        }
    }

    public bool IsReminding
    {
        get => isReminding;
        set
        {
            if (SetProperty(ref isReminding, value))
            {
                UpdateDateDependencies();
            }
        }
    }

    public DateTime? PickerDate
    {
        get => pickerDate;
        set
        {
            if (SetProperty(ref pickerDate, value))
            {
                UpdateDateDependencies();
            }
        }
    }

    public bool CanSave
    {
        get => canSave;
        private set => SetProperty(ref canSave, value);
    }

    public bool IsRepeatMontlyEnabled => PickerDate != null;

    public Task RemoveDueDateAsync() => model.DeleteDueDateAsync(CancellationToken.None);

    /// <summary>
    /// A null picker date would be saved as default(DateTime); CanSave stays false while the picker
    /// is null.
    /// </summary>
    public async Task SaveDueDateAsync() =>
        await model.SaveDueDateAsync(
            PickerDate.GetValueOrDefault(),
            IsDueDateRecurringMonthly,
            IsReminding,
            CancellationToken.None);

    public bool HasPreviouslyAllowedPushNotifications() => model.HasPreviouslyAllowedPushNotifications;

    public Task SetPreviouslyAllowedPushNotifications() => model.SetPreviouslyAllowedPushNotifications;

    public void Dispose() => model.PropertyChanged -= OnModelPropertyChanged;

    private void UpdateDateDependencies()
    {
        OnPropertyChanged(nameof(IsRepeatMontlyEnabled));
        OnPropertyChanged(nameof(IsDueDateSet));
        // Saving depends only on a date being picked, e.g. toggling reminders with no date keeps
        // CanSave false.
        CanSave = PickerDate != null;
    }

    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IDueDateBudgetItemModel.DueDate))
        {
            // Going through the property setter runs UpdateDateDependencies when the value
            // differs, so the page follows a date saved or deleted elsewhere.
            PickerDate = model.DueDate;
            return;
        }

        // Other model changes refresh the reminder fields only while the model reports reminders
        // as enabled.
        if (model.IsScheduledRemindersEnabled)
        {
            OnPropertyChanged(nameof(IsScheduledRemindersEnabled));
            OnPropertyChanged(nameof(RemindMeDescription));
        }
    }
}
