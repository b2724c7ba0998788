/*
 * Draws a progress bar by setting the width of an inner element, ProgressBarRef, to a fraction of
 * this border's Width. The fraction comes from CurrentProgress divided by TotalProgress when both
 * have values, otherwise from Progress clamped to 0..1, and otherwise it is 0. When any of these
 * inputs or the control's Width changes, OnPropertyChanged calls UpdateProgress. UpdateProgress
 * sets the inner width directly, or animates it when IsAnimated is true.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LorrivikProgressBar : Border
{
    /// <summary>
    /// Length in milliseconds of each width animation, passed to Animation.Commit.
    /// </summary>
    private const uint ProgressAnimationTime = 256;
    /// <summary>
    /// Name of the animation. Committing again under this name on the same control replaces a run
    /// that is still going, so a second animation is not stacked on top of it.
    /// </summary>
    private const string ProgressAnimationName = "ProgressAnimation";

    public static readonly BindableProperty ProgressBackgroundColorProperty = BindableProperty.Create(
        nameof(ProgressBackgroundColor),
        typeof(Color),
        typeof(LorrivikProgressBar),
        RdsColors.Neutral800.ToColor(),
        BindingMode.TwoWay
    );

    public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create(
        nameof(ProgressColor),
        typeof(Color),
        typeof(LorrivikProgressBar),
        RdsColors.Green550.ToColor(),
        BindingMode.TwoWay
    );

    /// <summary>
    /// When both this and TotalProgress have values, the pair takes precedence over Progress.
    /// </summary>
    public static readonly BindableProperty CurrentProgressProperty = BindableProperty.Create(
        nameof(CurrentProgress),
        typeof(int?),
        typeof(LorrivikProgressBar),
        null,
        BindingMode.TwoWay
    );

    public static readonly BindableProperty TotalProgressProperty = BindableProperty.Create(
        nameof(TotalProgress),
        typeof(int?),
        typeof(LorrivikProgressBar),
        null,
        BindingMode.TwoWay
    );

    /// <summary>
    /// Used only when CurrentProgress or TotalProgress is null. ComputeProgress clamps values
    /// outside 0..1.
    /// </summary>
    public static readonly BindableProperty ProgressProperty = BindableProperty.Create(
        nameof(Progress),
        typeof(double?),
        typeof(LorrivikProgressBar),
        null,
        BindingMode.TwoWay
    );

    /// <summary>
    /// Read only when a width update runs. Changing it alone does not start one.
    /// </summary>
    public static readonly BindableProperty IsAnimatedProperty = BindableProperty.Create(
        nameof(IsAnimated),
        typeof(bool),
        typeof(LorrivikProgressBar),
        true,
        BindingMode.TwoWay
    );

    public LorrivikProgressBar()
    {
        InitializeComponent();
        // Sizes the bar once from the default values, before any property change arrives.
        UpdateProgress();
    }

    public Color ProgressBackgroundColor
    {
        get => (Color)GetValue(ProgressBackgroundColorProperty);
        set => SetValue(ProgressBackgroundColorProperty, value);
    }

    public Color ProgressColor
    {
        get => (Color)GetValue(ProgressColorProperty);
        set => SetValue(ProgressColorProperty, value);
    }

    public int? CurrentProgress
    {
        get => (int?)GetValue(CurrentProgressProperty);
        set => SetValue(CurrentProgressProperty, value);
    }

    public int? TotalProgress
    {
        get => (int?)GetValue(TotalProgressProperty);
        set => SetValue(TotalProgressProperty, value);
    }

    public double? Progress
    {
        get => (double?)GetValue(ProgressProperty);
        set => SetValue(ProgressProperty, value);
    }

    public bool IsAnimated
    {
        get => (bool)GetValue(IsAnimatedProperty);
        set => SetValue(IsAnimatedProperty, value);
    }

    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Width is in this list because the bar's length is a fraction of it. A resize must
        // rescale the bar even when the progress values are unchanged.
        if (propertyName == CurrentProgressProperty.PropertyName ||
            propertyName == TotalProgressProperty.PropertyName ||
            propertyName == ProgressProperty.PropertyName ||
            propertyName == WidthProperty.PropertyName)
        {
            UpdateProgress();
        }
    }

    private void UpdateProgress()
    {
        // Turns the fraction into a width. For example, CurrentProgress 3, TotalProgress 4 and
        // Width 200 give 0.75 × 200 = 150.
        var progressValue = this.ComputeProgress() * Width;

        if (this.IsAnimated)
        {
            // Starts from the bar's current WidthRequest, so a new target set in the middle of an
            // animation continues from where the bar is and does not jump.
            var animation = new Animation(v => this.ProgressBarRef.WidthRequest = v, this.ProgressBarRef.WidthRequest, progressValue);
            // Runs one frame every 16 ms for 256 ms, slowing down toward the end with CubicOut.
            animation.Commit(this, ProgressAnimationName, 16, ProgressAnimationTime, Easing.CubicOut);
        }
        else
        {
            this.ProgressBarRef.WidthRequest = progressValue;
        }
    }

    private double ComputeProgress()
    {
        if (this.CurrentProgress.HasValue && this.TotalProgress.HasValue)
        {
            // A total of zero returns 0 and avoids dividing by zero. This ratio is not clamped, so
            // 5 of 4 gives 1.25.
            return this.TotalProgress.Value == 0
                ? 0
                : this.CurrentProgress.Value / (double)this.TotalProgress.Value;
        }
        else if (this.Progress.HasValue)
        {
            if (this.Progress < 0)
            {
                return 0;
            }

            if (this.Progress > 1)
            {
                return 1;
            }

            return this.Progress.Value;
        }
        else
        {
            return 0;
        }
    }
}
