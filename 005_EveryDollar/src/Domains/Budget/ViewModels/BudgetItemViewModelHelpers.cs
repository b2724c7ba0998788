/*
 * Builds the confirmation and warning texts shown before a budget item, or its allocations, is
 * deleted. Each method pluralises "transaction" only when the count is above one.
 */
namespace EveryDollar.Domains.Budget.ViewModels
{
    public static class BudgetItemViewModelHelpers
    {
        public static string GetDeleteConfirmation(string label)
        {
            return $"Are you sure you want to delete \"{label}\"?";
        }

        public static string? GetDeleteAllocationConfirmation(int allocationCount)
        {
            string confirmationText;
            // Interpolating null adds nothing, so a count of 1 gives "1 transaction" and 3 gives
            // "3 transactions".
            string s = allocationCount > 1 ? "s" : null;
            var label = $"{allocationCount} transaction{s}";

            // A count of 0 or less gives null, so there is no untracking message to show.
            if (allocationCount > 0)
            {
                confirmationText = $"{label} will be untracked.";
            }
            else
            {
                confirmationText = null;
            }

            return confirmationText;
        }

        public static string GetDeleteSplitTransactionsConfirmation(int splitTransactionsCount)
        {
            string s = splitTransactionsCount > 1 ? "s" : null;
            string transaction = $"transaction{s}";
            // For 2 this reads "This item includes 2 split transactions. You will need to delete
            // the related transactions before deleting this item."
            return $"This item includes {splitTransactionsCount} split {transaction}." +
                   $" You will need to delete the related {transaction} before deleting this item.";
        }
    }
}
