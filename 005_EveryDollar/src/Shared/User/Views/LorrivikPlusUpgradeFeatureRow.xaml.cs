/*
 * Describes one feature row on an upgrade comparison as a MAUI Grid, with four bindable
 * properties: the feature's text and three flags for free availability, premium availability and
 * web-only use. Each CLR property reads and writes through the bindable-property store rather than
 * a backing field, so bindings, styles and direct assignments all share one value.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.User.Views;

public partial class LorrivikPlusUpgradeFeatureRow : Grid
{
    /// <summary>
    /// The default is string.Empty, so an unset row reads as empty text instead of null.
    /// </summary>
    public static readonly BindableProperty FeatureTextProperty =
        BindableProperty.Create(
            nameof(FeatureText),
            typeof(string),
            typeof(UpgradeFeatureRow),
            string.Empty,
            BindingMode.OneWay
        );

    public string FeatureText
    {
        get => (string)GetValue(FeatureTextProperty);
        set => SetValue(FeatureTextProperty, value);
    }

    /// <summary>
    /// All three flags default to false: an unset row reads as unavailable in both tiers and not
    /// web-only.
    /// </summary>
    public static readonly BindableProperty IsAvailableWithFreeProperty =
        BindableProperty.Create(
            nameof(IsAvailableWithFree),
            typeof(bool),
            typeof(UpgradeFeatureRow),
            false,
            BindingMode.OneWay
        );

    public bool IsAvailableWithFree
    {
        get => (bool)GetValue(IsAvailableWithFreeProperty);
        set => SetValue(IsAvailableWithFreeProperty, value);
    }

    public static readonly BindableProperty IsAvailableWithPremiumProperty =
        BindableProperty.Create(
            nameof(IsAvailableWithPremium),
            typeof(bool),
            typeof(UpgradeFeatureRow),
            false,
            BindingMode.OneWay
        );

    public bool IsAvailableWithPremium
    {
        get => (bool)GetValue(IsAvailableWithPremiumProperty);
        set => SetValue(IsAvailableWithPremiumProperty, value);
    }

    public static readonly BindableProperty IsWebOnlyProperty =
        BindableProperty.Create(
            nameof(IsWebOnly),
            typeof(bool),
            typeof(UpgradeFeatureRow),
            false,
            BindingMode.OneWay
        );

    public bool IsWebOnly
    {
        get => (bool)GetValue(IsWebOnlyProperty);
        set => SetValue(IsWebOnlyProperty, value);
    }

    public LorrivikPlusUpgradeFeatureRow()
    {
        // Loads the partial class's XAML markup and builds its child elements.
        InitializeComponent();
    }
}
