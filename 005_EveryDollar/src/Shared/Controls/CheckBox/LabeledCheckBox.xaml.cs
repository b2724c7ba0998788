/*
 * Shows a checkbox with bindable label text, and lets a tap on the label flip the checkbox through
 * a toolkit-generated command.
 */
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Shared.Controls.CheckBox;

public partial class LabeledCheckBox : ContentView
{
    public static readonly BindableProperty LabelProperty =
        BindableProperty.Create(nameof(Label), typeof(string), typeof(LabeledCheckBox));

    public string? Label
    {
        get => (string?)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    /// <summary>
    /// A plain property that forwards to the inner checkbox, with no BindableProperty behind it, so
    /// XAML bindings cannot target it.
    /// </summary>
    public bool IsChecked
    {
        get => Checkbox.IsChecked;
        set => Checkbox.IsChecked = value;
    }

    public LabeledCheckBox()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The toolkit generates a command from this method for the label's tap to invoke.
    /// </summary>
    [RelayCommand]
    public void OnLabelTapped()
    {
        Checkbox.IsChecked = !Checkbox.IsChecked;
    }
}
