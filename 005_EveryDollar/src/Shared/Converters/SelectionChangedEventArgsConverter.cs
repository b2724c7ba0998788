namespace EveryDollar.Shared.Converters;

/// <summary>
/// Hands a command the item a selection change selected.
/// </summary>
public class SelectionChangedEventArgsConverter : BaseValueConverter
{
    public override object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo? culture) =>
        (value as SelectionChangedEventArgs)?.CurrentSelection.FirstOrDefault();
}
