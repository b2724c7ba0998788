// Stand-in for CommunityToolkit.Maui's EventToCommandBehavior (not served): runs Command when the
// named event of the view it is attached to is raised.
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

public class EventToCommandBehavior : Behavior<VisualElement>
{
    /// <summary>
    /// This stub reads EventName only in OnAttachedTo, so changing it after attaching leaves the
    /// handler on the old event. The toolkit instead moves the handler to the new event when
    /// EventName changes.
    /// </summary>
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    public static readonly BindableProperty EventArgsConverterProperty =
        BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

    private static readonly MethodInfo HandlerMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic)!;

    private EventInfo? eventInfo;
    private Delegate? handler;

    public string? EventName
    {
        get => (string?)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public IValueConverter? EventArgsConverter
    {
        get => (IValueConverter?)GetValue(EventArgsConverterProperty);
        set => SetValue(EventArgsConverterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        // The behavior takes the view's binding context, so {Binding SomeCommand} binds as on the view.
        SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));
        eventInfo = bindable.GetType().GetRuntimeEvent(EventName ?? string.Empty)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}");
        handler = HandlerMethod.CreateDelegate(eventInfo.EventHandlerType!, this);
        eventInfo.AddEventHandler(bindable, handler);
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        eventInfo?.RemoveEventHandler(bindable, handler);
        RemoveBinding(BindingContextProperty);
        base.OnDetachingFrom(bindable);
    }

    private void OnEventRaised(object? sender, object? eventArgs)
    {
        var parameter = CommandParameter
            ?? EventArgsConverter?.Convert(eventArgs, typeof(object), null, System.Globalization.CultureInfo.CurrentUICulture)
            ?? eventArgs;

        if (Command?.CanExecute(parameter) == true)
        {
            Command.Execute(parameter);
        }
    }
}
