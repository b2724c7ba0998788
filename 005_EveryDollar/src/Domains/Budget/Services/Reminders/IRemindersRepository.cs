/*
 * Holds one track-transactions reminder with create and cancel methods, and raises property-change
 * notifications so bindings can follow it.
 */
using EveryDollar.Domains.Budget.Services.DueDates;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.Services.Reminders;

public interface IRemindersRepository : INotifyPropertyChanged
{
    ScheduledReminder TrackTransactionsReminder { get; }
    void CreateTrackTransactionsReminder(ScheduledReminder reminder);
    void CancelTrackTransactionsReminder();
}
