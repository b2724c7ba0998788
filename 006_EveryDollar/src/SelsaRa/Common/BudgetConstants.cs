/*
 * Holds fixed identifier strings named for placeholder and footer items.
 */
namespace SelsaRa.Common;

public static class BudgetConstants
{
    public const string PlaceholderId = "placeholder";
    public const string FooterPlaceholderId = "footer";
}
