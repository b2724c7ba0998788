/*
 * Builds colon-separated URN strings for budget groups and items: budget B1 with group G7 gives
 * urn:everydollar:budget:B1:group:G7.
 */
namespace EveryDollar.Common;

public static class BudgetUrnIdHelper
{
    private const string BaseId = "urn:everydollar:budget";
    
    public static string BuildGroupId(string budgetId, string groupId)
        => $"{BaseId}:{budgetId}:group:{groupId}";

    public static string BuildItemId(string budgetId, string itemId)
        => $"{BaseId}:{budgetId}:item:{itemId}";
}
