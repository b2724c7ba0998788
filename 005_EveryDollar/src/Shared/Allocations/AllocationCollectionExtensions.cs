/*
 * Reconciles an observable list of allocations with a freshly fetched set, matching entries by Id.
 * Sync indexes the current items by Id, and FindAllocationsToAdd walks the new set. It overwrites
 * Amount, Merchant, Date and Label on items it matches, and it collects unmatched items as copies
 * to add. The Ids it matched go to FindAllocationsToRemove, which picks out the current items the
 * new set no longer contains. The result reports whether any items were added or removed.
 */
using EveryDollar.Common;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Shared.Allocations;

public static class AllocationCollectionExtensions
{
    public static bool Sync(this BatchObservableCollection<AllocationModel> allocations, ICollection<AllocationModel> newAllocations)
    {
        // An empty list takes the new instances themselves, not copies, and reports true only if
        // at least one was given.
        if (allocations.Count == 0)
        {
            allocations.AddRange(newAllocations);

            return allocations.Any();
        }

        // If the list holds several items with one Id, only the last of them is indexed, so only
        // that one can be updated or removed.
        var existingAllocations = allocations
            .GroupBy(a => a.Id)
            .ToDictionary(a => a.Key, a => a.Last());

        var (allocationsToAdd, foundAllocationIds) = FindAllocationsToAdd(existingAllocations, newAllocations);

        var allocationsToRemove = FindAllocationsToRemove(existingAllocations, foundAllocationIds);

        allocations.AddRange(allocationsToAdd);
        allocations.RemoveRange(allocationsToRemove);

        // Updating fields in place does not count as a change, so a sync that only edits amounts
        // or labels returns false.
        return allocationsToAdd.Any() || allocationsToRemove.Any();
    }

    private static (ICollection<AllocationModel> toAdd, HashSet<string> foundIds) FindAllocationsToAdd(IReadOnlyDictionary<string, AllocationModel> existingAllocations, IEnumerable<AllocationModel> newAllocations)
    {
        var foundAllocationIds = new HashSet<string>();
        var allocationsToAdd = new List<AllocationModel>();

        foreach (var newAllocation in newAllocations)
        {
            var allocationId = newAllocation.Id;
            if (existingAllocations.TryGetValue(allocationId, out var existingAllocation))
            {
                foundAllocationIds.Add(allocationId);
                existingAllocation.Amount = newAllocation.Amount;
                existingAllocation.Merchant = newAllocation.Merchant;
                existingAllocation.Date = newAllocation.Date;
                existingAllocation.Label = newAllocation.Label;
            }
            else
            {
                // New entries are copies, so later edits to the caller's objects do not reach the
                // list. If the new set repeats an unmatched Id, each occurrence is added.
                allocationsToAdd.Add(new AllocationModel
                {
                    Id = newAllocation.Id,
                    BudgetId = newAllocation.BudgetId,
                    BudgetItemId = newAllocation.BudgetItemId,
                    TransactionId = newAllocation.TransactionId,
                    Label = newAllocation.Label,
                    Date = newAllocation.Date,
                    Merchant = newAllocation.Merchant,
                    Amount = newAllocation.Amount
                });
            }
        }

        return (allocationsToAdd, foundAllocationIds);
    }

    private static ICollection<AllocationModel> FindAllocationsToRemove(
        IReadOnlyDictionary<string, AllocationModel> existingAllocations, HashSet<string> foundAllocationIds)
    {
        var allocationsToRemove = new List<AllocationModel>();

        foreach (var (id, existingAllocation) in existingAllocations)
        {
            if (!foundAllocationIds.Contains(id))
            {
                allocationsToRemove.Add(existingAllocation);
            }
        }

        return allocationsToRemove;
    }
}
