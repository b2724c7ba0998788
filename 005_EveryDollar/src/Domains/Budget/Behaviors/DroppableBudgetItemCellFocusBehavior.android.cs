/*
 * Applies the list-editing focus behavior to DroppableBudgetItemCell. A quick tap on the cell's
 * first EditText keeps the edit open and forces the keyboard back up. A tap elsewhere ends the
 * edit and runs the view model's EditingCompleteCommand.
 */
using Android.Views.InputMethods;
using EveryDollar.Domains.Budget.Templates.BudgetItemCell;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using EveryDollar.Extensions;
using Microsoft.Maui.Platform;

namespace EveryDollar.Domains.Budget.Behaviors;

public class DroppableBudgetItemCellFocusBehavior : BudgetListFocusBehaviorBase<DroppableBudgetItemCell>
{
    protected override bool InView(int x, int y)
    {
        // The cell must contain at least one EditText, or First throws.
        var amountEntry = PlatformView!.GetChildrenOfType<Android.Widget.EditText>().First()!;

        if (amountEntry.IsPointInsideView(x, y))
        {
            amountEntry!.RequestFocus();
            var manager = (Android.Views.InputMethods.InputMethodManager?)Context.GetSystemService(Android.Content.Context.InputMethodService);
            // Focus is requested again and the keyboard is shown with the Forced flag.
            manager!.ShowSoftInput(amountEntry, ShowFlags.Forced);
            return true;
        }

        return false;
    }
    IEditableBudgetItemViewModel ViewModel => (IEditableBudgetItemViewModel)View!.BindingContext!;
    protected override void AttachEditingBegin()
    {
        View!.EditingBegin += OnEditingBegin;
    }
    protected override void DetachEditingBegin()
    {
        View!.EditingBegin -= OnEditingBegin;
    }
    protected override Task EditingCompleteAsync(CancellationToken cancellationToken)
    {
        return ViewModel.EditingCompleteCommand.ExecuteAsync(null);
    }
}
