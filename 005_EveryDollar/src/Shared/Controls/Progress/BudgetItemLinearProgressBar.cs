/*
 * Subclasses the linear progress bar so that changes to Progress or ProgressFill request a fresh
 * measure pass.
 */
using Syncfusion.Maui.ProgressBar;

namespace EveryDollar.Shared.Controls.Progress;

public class BudgetItemLinearProgressBar : SfLinearProgressBar
{
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName is "Progress" or "ProgressFill")
        {
            InvalidateMeasure();
        }
    }
}
