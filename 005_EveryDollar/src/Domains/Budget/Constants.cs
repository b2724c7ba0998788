/*
 * Shared budget text and ordering numbers: reserved group names, amount headings, connector
 * phrases placed between two amounts, a sort-order step, and fixed indexes for the Guidance,
 * Income, Ads and Favorites groups.
 */
namespace EveryDollar.Domains.Budget;

public static class Constants
{
    public const string IncomeGroupName = "Income";
    public const string FavoritesGroupName = "Favorites";
    public const string DebtGroupName = "Debt";
    public const string AdGroupName = "FreeUsers_AdGroup";
    public const string GuidanceGroupName = "Guidance";

    public const string Available = "Available";
    public const string Remaining = "Remaining";
    public const string Balance = "Balance";
    public const string LeftToReceive = "Left to Receive";

    /// <summary>
    /// Each phrase has a space on both sides, so an amount joined on either side needs no extra
    /// spacing.
    /// </summary>
    public const string SpentOf = " spent of ";
    public const string SavedOf = " saved of ";
    public const string ReceivedOf = " received of ";
    public const string PaidOf = " paid of ";

    public const int BudgetItemSortOrderIncrement = 100;
    public const int BudgetItemGuidanceGroupIndex = 5; //Guidance
    public const int BudgetItemIncomeGroupIndex = 10; //Income
    public const int BudgetItemAdGroupIndex = 20; //Ads
    public const int BudgetItemFavoritesGroupIndex = 30; //Favorites
}
