/*
 * A MAUI stack layout whose content comes from compiled XAML, exposing one bindable boolean,
 * HasTrial, which defaults to false.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.User.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LorrivikPlusUpgradeHeaderView : StackLayout
{
    public static readonly BindableProperty HasTrialProperty = BindableProperty.Create(
        "HasTrial", typeof(bool), typeof(LorrivikPlusUpgradeHeaderView), false);

    public LorrivikPlusUpgradeHeaderView()
    {
        // Loads the compiled XAML, so child elements exist only after this call.
        InitializeComponent();
    }

    public bool HasTrial
    {
        // Reads via the bindable property, so values set by bindings or styles are returned.
        get => (bool)GetValue(HasTrialProperty);
        set => SetValue(HasTrialProperty, value);
    }
}
