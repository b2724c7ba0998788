/*
 * Lets a group footer template join the budget list's focus handling. A hit test inside the footer
 * focuses the edit field under the point and raises the soft keyboard. Tapping the add label
 * starts editing, and finishing editing is passed to the view model.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

using Android.Views;
using Android.Views.InputMethods;
using Controls.BudgetListView;
using Events;
using EveryDollar.Extensions;
using Extensions;
using Microsoft.Maui.Platform;
using Templates.BudgetItemCell;
using Views.BudgetItem;

public class BudgetGroupFooterTemplateBehavior
    : BudgetListFocusBehaviorBase<BudgetGroupFooterTemplate>
{
    /// <summary>
    /// Returns false without touching focus when the point lies outside the footer's native view.
    /// Otherwise it focuses whatever edit field sits under the point before reporting a hit.
    /// </summary>
    protected override bool InView(int x, int y)
    {
        if (!PlatformView!.IsPointInsideView(x, y))
        {
            return false;
        }

        this.FocusInBoundsEditText(x, y);

        return true;
    }
    
    private void FocusInBoundsEditText(int x, int y)
    {
        // Every EditText under the point is focused in turn, so if fields overlap, the last one
        // found keeps focus. Forced shows the keyboard even though the field itself was not
        // touched.
        foreach (var editText in PlatformView!.GetChildrenOfType<Android.Widget.EditText>())
        {
            if (!editText.IsPointInsideView(x, y))
            {
                continue;
            }

            editText.RequestFocus();
            if (this.Context!.GetSystemService(Android.Content.Context.InputMethodService) is InputMethodManager imm)
            {
                imm.ShowSoftInput(
                    editText,
                    ShowFlags.Forced);
            }
        }
    }

    protected override void AttachEditingBegin()
    {
        this.View.AddLabelTapped += OnEditingBegin;
    }

    protected override void DetachEditingBegin()
    {
        this.View.AddLabelTapped -= OnEditingBegin;
    }

    protected override Task EditingCompleteAsync(CancellationToken cancellationToken)
    {
        return this.View.ViewModel.EndEditingAsync(cancellationToken);
    }
}
