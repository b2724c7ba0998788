// Stand-in for Syncfusion.Maui.Buttons (not served): a button whose Content is a view or a
// DataTemplate of one, running Command on a tap; a check box with the checked/unchecked colours.
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/maui", "Syncfusion.Maui.Buttons")]

namespace Syncfusion.Maui.Buttons;

[ContentProperty(nameof(Content))]
public class SfButton : Border
{
    public static new readonly BindableProperty ContentProperty =
        BindableProperty.Create(nameof(Content), typeof(object), typeof(SfButton),
            propertyChanged: (b, _, n) => ((Border)b).Content = n is DataTemplate template ? template.CreateContent() as View : n as View);

    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(SfButton), string.Empty);

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(SfButton));

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(SfButton), default(CornerRadius),
            propertyChanged: (b, _, n) => ((Border)b).StrokeShape = new RoundRectangle { CornerRadius = (CornerRadius)n });

    public static readonly BindableProperty PressedBackgroundProperty =
        BindableProperty.Create(nameof(PressedBackground), typeof(Brush), typeof(SfButton));

    public SfButton()
    {
        StrokeThickness = 0;
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) => OnClicked();
        GestureRecognizers.Add(tap);
    }

    public new object? Content
    {
        get => GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public Brush? PressedBackground
    {
        get => (Brush?)GetValue(PressedBackgroundProperty);
        set => SetValue(PressedBackgroundProperty, value);
    }

    private void OnClicked()
    {
        if (!IsEnabled)
        {
            return;
        }

        if (Command?.CanExecute(null) == true)
        {
            Command.Execute(null);
        }
    }
}

public class ToggleButton : CheckBox
{
    public static readonly BindableProperty CheckedColorProperty =
        BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(ToggleButton), propertyChanged: OnColorChanged);

    public static readonly BindableProperty UncheckedColorProperty =
        BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(ToggleButton), propertyChanged: OnColorChanged);

    public static readonly BindableProperty StrokeThicknessProperty =
        BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(ToggleButton), 2d);

    public ToggleButton() => CheckedChanged += (_, _) => OnColorChanged(this, null!, null!);

    public Color? CheckedColor
    {
        get => (Color?)GetValue(CheckedColorProperty);
        set => SetValue(CheckedColorProperty, value);
    }

    public Color? UncheckedColor
    {
        get => (Color?)GetValue(UncheckedColorProperty);
        set => SetValue(UncheckedColorProperty, value);
    }

    public double StrokeThickness
    {
        get => (double)GetValue(StrokeThicknessProperty);
        set => SetValue(StrokeThicknessProperty, value);
    }

    private static void OnColorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var button = (ToggleButton)bindable;
        button.Color = button.IsChecked ? button.CheckedColor : button.UncheckedColor;
    }
}

public class SfCheckBox : ToggleButton
{
    public static readonly BindableProperty TickColorProperty =
        BindableProperty.Create(nameof(TickColor), typeof(Color), typeof(SfCheckBox));

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(SfCheckBox), default(CornerRadius));

    public Color? TickColor
    {
        get => (Color?)GetValue(TickColorProperty);
        set => SetValue(TickColorProperty, value);
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    /// <summary>Whether a check animates; nothing animates here.</summary>
    public bool EnabledAnimation { get; set; } = true;
}
