/*
 * Named feed identifiers. Each value is identical to its constant name, for example ContentFeed
 * holds "ContentFeed".
 */
namespace EveryDollar.Shared.CustomerEngagement;

public static class Feeds
{
    public const string ContentFeed = "ContentFeed";

    public const string BudgetGuidanceFeed = "BudgetGuidanceFeed";

    public const string BudgetAdFeed = "BudgetAdFeed";

    public const string ProfileAdFeed = "ProfileAdFeed";

    public const string TransactionsAdFeed = "TransactionsAdFeed";
}
