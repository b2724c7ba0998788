/*
 * Flags every allocation in the raise and lower lists whose Value equals the selected one, then
 * seeds the manual edit amount. With no matching allocation it fades the adjust label in and
 * resets the amount; with a match it records the target and fades the label out.
 */
using System.Linq;

using CommunityToolkit.Maui.Core.Extensions;

using EveryDollar.Domains.Transactions.ViewModels;

using Microsoft.Maui.Handlers;

using Object = System.Object;

namespace EveryDollar.Domains.Transactions.Pages;

[QueryProperty(nameof(CreateTransaction), nameof(CreateTransaction))]
[QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
[QueryProperty(nameof(SelectedIds), nameof(SelectedIds))]
[QueryProperty(nameof(TransactionId), nameof(TransactionId))]
public partial class EditTransactionPage : ContentPage
{
    private void UpdateLabelsBasedOnHighlighted(AllocationViewModel? selected)
    {
        foreach (var course in _r.AllocationsToRaiseSource)
        {
            // A null selection clears the highlight on every allocation.
            course.IsHighlighted = selected != null && course.Value == selected.Value;
        }

        foreach (var course in _r.AllocationsToLowerSource)
        {
            course.IsHighlighted = selected != null && course.Value == selected.Value;
        }

        // The difference's sign is dropped, so only its size caps the amount below.
        var percentDiff = Math.Abs(_r.TotalAllocationsDifference);
        var selectedAllocationToRaise =
            _r.AllocationsToRaiseSource.FirstOrDefault(a => a.Value == selected?.Value);
        var selectedAllocationToLower =
            _r.AllocationsToLowerSource.FirstOrDefault(a => a.Value == selected?.Value);
        if (selectedAllocationToRaise == null && selectedAllocationToLower == null)
        {
            _ = AdjustAmountAllocationsLabel.FadeTo(1, 500);
            _r.ManualEditAllocationAmount = (0.00M).ToString("F2");
        }
        else
        {

            // The raise list wins if the value appears in both lists.
            var selectedAllocationAmount = selectedAllocationToRaise?.AbsoluteAmount ?? selectedAllocationToLower!.AbsoluteAmount;
            // The smaller of the two is used: a difference of -30 with an allocation of 20 gives
            // "20.00", and with 50 gives "30.00".
            if (percentDiff > selectedAllocationAmount)
            {
                _r.ManualEditAllocationAmount = selectedAllocationAmount.ToString("F2");
            }
            else
            {
                _r.ManualEditAllocationAmount = percentDiff.ToString("F2");
            }

            _r.ManualEditAllocationTarget = selected!;

            _ = AdjustAmountAllocationsLabel.FadeTo(0, 500);
        }
    }
}
