/*
 * A card that toggles a checked flag on tap and moves between "Checked" and "Unchecked" visual
 * states whenever the flag changes, so XAML styles can react; the flag binds two-way, so taps flow
 * back to the source.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Shapes;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Rds = Lorrivik.DesignSystem.Mobile.Symbols.RdsColors;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LorrivikCheckbox : LorrivikCard
{
    /// <summary>
    /// The callback runs only when the value changes, so the default false alone never triggers the
    /// "Unchecked" state.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.CreateAttached(
        nameof(IsChecked), typeof(bool), typeof(LorrivikCheckbox), false, defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: ((bindable, _, newValue) =>
        {
            VisualStateManager.GoToState((VisualElement)bindable, newValue is true ? CheckedVisualState : UncheckedVisualState);
        }));

    public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor),
        typeof(Color), typeof(LorrivikCheckbox), Rds.Opposite_White.ToColor());

    private const string CheckedVisualState = "Checked";
    private const string UncheckedVisualState = "Unchecked";

    public LorrivikCheckbox()
    {
        InitializeComponent();
    }

    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    public Color CheckedColor
    {
        get => (Color)GetValue(CheckedColorProperty);
        set => SetValue(CheckedColorProperty, value);
    }

    private void OnTapped(object sender, EventArgs eventArgs)
    {
        if (InputTransparent)
        {
            return;
        }

        // This assignment fires the change callback above, which switches the visual state and
        // updates any two-way binding.
        IsChecked = !IsChecked;
    }
}
