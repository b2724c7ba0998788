/*
 * Base for one-way converters: subclasses supply Convert, and ConvertBack returns an empty string
 * for every input without reading it.
 */
using System;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Converters;

public abstract class BaseValueConverter : IValueConverter
{
    public abstract object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo? culture);

    public object? ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo? culture) => string.Empty;
}
