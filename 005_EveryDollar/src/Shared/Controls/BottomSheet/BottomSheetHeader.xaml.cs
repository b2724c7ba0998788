using System.Windows.Input;

namespace EveryDollar.Shared.Controls.BottomSheet;

/// <summary>
/// Top row of a bottom sheet: up to two icons, and a close button that runs DismissCommand.
/// </summary>
public partial class BottomSheetHeader : ContentView
{
    public static readonly BindableProperty DismissCommandProperty = BindableProperty.Create(nameof(DismissCommand), typeof(ICommand), typeof(BottomSheetHeader), default(ICommand));
    public static readonly BindableProperty FirstIconProperty = BindableProperty.Create(nameof(FirstIcon), typeof(string), typeof(BottomSheetHeader), default(string));
    public static readonly BindableProperty SecondIconProperty = BindableProperty.Create(nameof(SecondIcon), typeof(string), typeof(BottomSheetHeader), default(string));

    public BottomSheetHeader()
    {
        InitializeComponent();
    }

    public ICommand DismissCommand
    {
        get => (ICommand)GetValue(DismissCommandProperty);
        set => SetValue(DismissCommandProperty, value);
    }

    public string FirstIcon
    {
        get => (string)GetValue(FirstIconProperty);
        set => SetValue(FirstIconProperty, value);
    }

    public string SecondIcon
    {
        get => (string)GetValue(SecondIconProperty);
        set => SetValue(SecondIconProperty, value);
    }
}
