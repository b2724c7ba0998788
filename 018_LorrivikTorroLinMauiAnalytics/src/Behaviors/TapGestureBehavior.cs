/*
 * Makes any view tappable for analytics. It attaches a tap gesture recognizer whose command tracks
 * a tapped event, then runs the bindable Command with CommandParameter when it can execute, then
 * raises Tapped.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Page = Microsoft.Maui.Controls.Page;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public class TapGestureBehavior : TapElementsBehaviorsBase<View>
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create("Command", typeof(ICommand), typeof(TapGestureBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create("CommandParameter", typeof(object), typeof(TapGestureBehavior));

    public static readonly BindableProperty NumberOfTapsRequiredProperty =
        BindableProperty.Create("NumberOfTapsRequired", typeof(int), typeof(TapGestureBehavior), 1);

    private TapGestureRecognizer? tapGestureRecognizer;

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

    public int NumberOfTapsRequired
    {
        get => (int)GetValue(NumberOfTapsRequiredProperty);
        set => SetValue(NumberOfTapsRequiredProperty, value);
    }

    public event EventHandler? Tapped;

    protected override void OnAttachedTo(View view)
    {
        base.OnAttachedTo(view);
        // NumberOfTapsRequired is copied once at attach, so later changes do not reach the
        // recognizer.
        tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = NumberOfTapsRequired };
        view.GestureRecognizers.Add(tapGestureRecognizer);
        // The lambda passes the view as sender and reads CommandParameter at tap time, so the
        // Tapped arguments carry the current parameter.
        tapGestureRecognizer.Command = new Command(() => { OnTapGesture(view, new TappedEventArgs(CommandParameter)); });
    }

    protected override void OnDetachingFrom(View view)
    {
        base.OnDetachingFrom(view);
        view.GestureRecognizers.Remove(tapGestureRecognizer);
        // Nulling the command releases the lambda that captured the view and this behavior.
        tapGestureRecognizer!.Command = null;
    }

    private void OnTapGesture(object? sender, EventArgs e)
    {
        SendEvent((Element)sender!);
        var command = Command;
        // Tracking runs before the user's command, so a tap is recorded even when CanExecute is
        // false or no command is bound.
        if (command is not null && command.CanExecute(CommandParameter)) command.Execute(CommandParameter);
        Tapped?.Invoke(sender, e);
    }
}
