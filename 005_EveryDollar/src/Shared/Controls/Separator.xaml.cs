/*
 * Exposes a bindable Color that defaults to the design system's Neutral400, on a ContentView whose
 * content InitializeComponent builds.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Controls;

public partial class Separator : ContentView
{
    /// <summary>
    /// The default is converted from RdsColors.Neutral400 once and shared by every instance.
    /// </summary>
    public static readonly BindableProperty ColorProperty = BindableProperty.Create(
        nameof(Color),
        typeof(Color),
        typeof(Separator),
        RdsColors.Neutral400.ToColor(),
        BindingMode.TwoWay
    );

    public Separator()
    {
        InitializeComponent();
    }

    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }
}
