#pragma warning disable IL2026, IL3050
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.User.Controls;

public partial class UpgradeTestPlanButton : VerticalStackLayout
{
    public UpgradeTestPlanButton()
    {
        // Builds the child views from the markup so that bindings to these properties can take
        // effect.
        InitializeComponent();
    }

    /// <summary>
    /// No default value is given, so this and the other text properties read as null until assigned
    /// or bound.
    /// </summary>
    public static readonly BindableProperty DurationTextProperty = BindableProperty.Create(nameof(DurationText), typeof(string), typeof(UpgradeTestPlanButton));
    public string DurationText
    {
        get => (string)GetValue(DurationTextProperty);
        set => SetValue(DurationTextProperty, value);
    }

    public static readonly BindableProperty CurrentPriceTextProperty = BindableProperty.Create(nameof(CurrentPriceText), typeof(string), typeof(UpgradeTestPlanButton));
    public string CurrentPriceText
    {
        get => (string)GetValue(CurrentPriceTextProperty);
        set => SetValue(CurrentPriceTextProperty, value);
    }

    public static readonly BindableProperty PriceBreakDownTextProperty = BindableProperty.Create(nameof(PriceBreakDownText), typeof(string), typeof(UpgradeTestPlanButton));
    public string PriceBreakDownText
    {
        get => (string)GetValue(PriceBreakDownTextProperty);
        set => SetValue(PriceBreakDownTextProperty, value);
    }

    /// <summary>
    /// Defaults to false, so a new button shows as unselected until a binding or caller sets it.
    /// </summary>
    public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(UpgradeTestPlanButton), defaultValue: false);
    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public static readonly BindableProperty YearlySavingsTextProperty = BindableProperty.Create(nameof(YearlySavingsText), typeof(string), typeof(UpgradeTestPlanButton));
    public string YearlySavingsText
    {
        get => (string)GetValue(YearlySavingsTextProperty);
        set => SetValue(YearlySavingsTextProperty, value);
    }

    public static readonly BindableProperty RenewalTextProperty = BindableProperty.Create(nameof(RenewalText), typeof(string), typeof(UpgradeTestPlanButton));
    public string RenewalText
    {
        get => (string)GetValue(RenewalTextProperty);
        set => SetValue(RenewalTextProperty, value);
    }
}
