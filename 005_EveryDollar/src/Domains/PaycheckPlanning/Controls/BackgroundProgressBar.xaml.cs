/*
 * Code-behind for a bar that resizes and recolors its first child from a signed Progress value.
 * Any change to Progress or to the control's width recomputes the child's layout bounds and its
 * background color. The sign of Progress picks the color, and its magnitude, capped at 1, becomes
 * the child's width in the layout bounds.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using RdsColors = Lorrivik.DesignSystem.Mobile.Symbols.RdsColors;

namespace EveryDollar.Domains.PaycheckPlanning.Controls;

public partial class BackgroundProgressBar : AbsoluteLayout
{
    private readonly View progressBar;

    public BackgroundProgressBar()
    {
        InitializeComponent();
        // Relies on the XAML declaring the bar as the first child; the cast throws if that child
        // is not a View.
        progressBar = (View)Children[0];
    }

    public static readonly BindableProperty ProgressProperty = BindableProperty.Create(
        "Progress", typeof(double), typeof(BackgroundProgressBar));

    public double Progress
    {
        get => (double) GetValue(ProgressProperty);
        set => SetValue(ProgressProperty, value);
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == WidthProperty.PropertyName || propertyName == ProgressProperty.PropertyName)
        {
            UpdateProgress();
            UpdateColor();
        }
    }

    private void UpdateProgress()
    {
        // E.g. Progress -0.4 gives a width of 0.4, and -1.7 gives 1.
        var progress = Math.Abs(Progress) > 1 ? 1 : Math.Abs(Progress);
        AbsoluteLayout.SetLayoutBounds(progressBar, new Rect(0, 0, progress, 1));
    }

    private void UpdateColor()
    {
        // Zero falls to the second color, the same as negative values.
        progressBar.BackgroundColor = Progress > 0 ? RdsColors.BranPeter_600.ToColor() : RdsColors.JavaBean_600.ToColor();
    }
}
