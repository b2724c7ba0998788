/*
 * Route name constants for app sections, each a lowercase string such as "budget" or
 * "paycheckplanning".
 */
namespace EveryDollar;

public static class Routes
{
    public const string Accounts = "accounts";
    public const string Budget = "budget";
    public const string Insights = "insights";
    public const string PaycheckPlanning = "paycheckplanning";
    public const string Profile = "profile";
    public const string Transactions = "transactions";
    public const string Lessons = "lessons";
    public const string Dashboard = "dashboard";
}
