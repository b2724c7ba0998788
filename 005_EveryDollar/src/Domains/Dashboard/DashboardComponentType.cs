/*
 * Lists the dashboard component kinds. DebtScoreboard is first, so it is the default value, not
 * Unknown.
 */
namespace EveryDollar.Domains.Dashboard;

public enum DashboardComponentType
{
    DebtScoreboard,
    Debts,
    Feedback,
    Lessons,
    PersonalizedContent,
    SmartMoneyLockedState,
    ToDo,
    Unknown,
    WheelOfHappiness
}
