/*
 * Holds -99, an internal status code for having too few budget items to reorder.
 */
namespace EveryDollar.Common;

public static class InternalRepositoryStatusCodes
{
    public const int InsufficientBudgetItemsToReorder = -99;
}
