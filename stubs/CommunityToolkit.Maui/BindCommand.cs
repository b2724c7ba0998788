// Stand-in for CommunityToolkit.Maui.Markup's BindCommand (not served): binds the element's
// Command to path on source and its CommandParameter to its own binding context.
using System.Reflection;

namespace CommunityToolkit.Maui.Markup;

public static class BindableObjectExtensions
{
    public static TBindable BindCommand<TBindable>(this TBindable bindable, string path = "Command", object? source = null,
        string? parameterPath = ".", object? parameterSource = null) where TBindable : BindableObject
    {
        bindable.SetBinding(FindProperty(typeof(TBindable), "CommandProperty"), new Binding(path, source: source));
        if (parameterPath is not null)
        {
            bindable.SetBinding(FindProperty(typeof(TBindable), "CommandParameterProperty"), new Binding(parameterPath, source: parameterSource));
        }

        return bindable;
    }

    private static BindableProperty FindProperty(Type type, string name) =>
        (BindableProperty?)type.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null)
        ?? throw new ArgumentException($"{type.Name} has no {name}");
}
