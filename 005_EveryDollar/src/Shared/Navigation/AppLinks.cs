/*
 * Deep link route names grouped into app, tab navigation, other navigation and marketing. Most
 * values are the constant name in lowercase, for example PaycheckPlanning holds
 * "paycheckplanning".
 */
namespace EveryDollar.Shared.Navigation;

public static class AppLinks
{
    // App
    public const string App = "app";

    // Tabbed Navigation
    public const string Accounts = "accounts";

    public const string Budget = "budget";

    public const string Dashboard = "dashboard";

    public const string Guides = "guides";

    public const string Insights = "insights";

    public const string Profile = "profile";

    // Other Navigation
    public const string Help = "help";

    public const string MyFeed = "myfeed";

    public const string PaycheckPlanning = "paycheckplanning";

    public const string ProfileReminders = "profilereminders";

    public const string ProfileSettings = "profilesettings";

    /// <summary>
    /// The values of this constant and the next one do not follow the lowercase-name pattern, so
    /// links must be matched by value rather than built from the constant name.
    /// </summary>
    public const string LorrivikPlusUpgrade = "ramseyplusupgrade";

    public const string LorrivikTrusted = "ramseytrusted";

    public const string SmartMoneyIntake = "smartmoneyintake";

    public const string Transactions = "transactions";

    // Marketing Backyard
    public const string Upgrade = "upgrade";
}
