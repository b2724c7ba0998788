// Stand-in for Maui.ContentButton's ContentButton (not served): a bordered view holding any
// content that acts as a button, built on MAUI's Border. A tap (or a host's SendClicked) raises
// Clicked and runs Command while the button is enabled.
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;

namespace MauiContentButton;

public class ContentButton : Border
{
    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(int), typeof(ContentButton), 0,
            propertyChanged: (bindable, _, newValue) =>
                ((ContentButton)bindable).StrokeShape = new RoundRectangle { CornerRadius = (int)newValue });

    public static readonly BindableProperty StrokeColorProperty =
        BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(ContentButton), null,
            propertyChanged: (bindable, _, newValue) => ((ContentButton)bindable).Stroke = (Color)newValue);

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ContentButton));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ContentButton));

    public ContentButton()
    {
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) => SendClicked();
        GestureRecognizers.Add(tap);
    }

    public event EventHandler? Clicked;

    public int CornerRadius
    {
        get => (int)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public Color StrokeColor
    {
        get => (Color)GetValue(StrokeColorProperty);
        set => SetValue(StrokeColorProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public void SendClicked()
    {
        if (!IsEnabled)
            return;

        Clicked?.Invoke(this, EventArgs.Empty);
        if (Command?.CanExecute(CommandParameter) == true)
            Command.Execute(CommandParameter);
    }
}
