namespace EveryDollar.Domains.Budget.Services.DueDates;

/// <summary>
/// A dictionary object containing a link between a budget item's label and a collection of notification reminders associated with the item.
/// </summary>
public class DueDateReminderDictionary : Dictionary<string, DueDateReminder>;
