/*
 * Grid-based row view that holds a feature's text and two flags as bindable properties, with its
 * children built from compiled XAML when constructed.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.User.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UpgradeFeatureRow : Grid
{
    /// <summary>
    /// Defaults to an empty string rather than null; TwoWay means bindings that give no mode also
    /// push changes made here back to their source.
    /// </summary>
    public static readonly BindableProperty FeatureTextProperty =
        BindableProperty.Create(
            nameof(FeatureText),
            typeof(string),
            typeof(UpgradeFeatureRow),
            string.Empty,
            BindingMode.TwoWay);

    /// <summary>
    /// Reads as false until set or bound.
    /// </summary>
    public static readonly BindableProperty IsAvailableWithFreeProperty =
        BindableProperty.Create(
            nameof(IsAvailableWithFree),
            typeof(bool),
            typeof(UpgradeFeatureRow),
            false,
            BindingMode.TwoWay);

    /// <summary>
    /// Has the same false default and TwoWay mode as IsAvailableWithFree but is independent of it,
    /// so both can be true at once.
    /// </summary>
    public static readonly BindableProperty IsWebOnlyProperty =
        BindableProperty.Create(
            nameof(IsWebOnly),
            typeof(bool),
            typeof(UpgradeFeatureRow),
            false,
            BindingMode.TwoWay);

    /// <summary>
    /// The wrappers only forward to GetValue and SetValue, so bindings and code setters share one
    /// stored value.
    /// </summary>
    public string FeatureText
    {
        get => (string)GetValue(FeatureTextProperty);
        set => SetValue(FeatureTextProperty, value);
    }

    public bool IsAvailableWithFree
    {
        get => (bool)GetValue(IsAvailableWithFreeProperty);
        set => SetValue(IsAvailableWithFreeProperty, value);
    }

    public bool IsWebOnly
    {
        get => (bool)GetValue(IsWebOnlyProperty);
        set => SetValue(IsWebOnlyProperty, value);
    }

    /// <summary>
    /// The children declared in the XAML don't exist until InitializeComponent has run.
    /// </summary>
    public UpgradeFeatureRow() => InitializeComponent();

}
