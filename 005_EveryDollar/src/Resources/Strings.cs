namespace EveryDollar.Resources;

/// <summary>
/// Display texts that code reads by key.
/// </summary>
public static class Strings
{
    public const string BudgetItemDetails_CarryoverBalance = "Carryover Balance";
}
