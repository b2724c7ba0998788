// Stand-in for CommunityToolkit.Maui's converters (not served): the ones this project names, each
// usable in XAML as a markup extension ({toolkit:InvertedBoolConverter}) and in code with new.
using System.Collections;
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public interface ICommunityToolkitValueConverter : IValueConverter
{
}

public abstract class BaseConverter : ICommunityToolkitValueConverter, IMarkupExtension<ICommunityToolkitValueConverter>
{
    public abstract object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture);

    public virtual object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();

    public ICommunityToolkitValueConverter ProvideValue(IServiceProvider serviceProvider) => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
}

public class InvertedBoolConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => !(value is true);

    public override object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => !(value is true);
}

public class IsNullConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is null;
}

public class IsNotNullConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is not null;
}

public class IsStringNotNullOrEmptyConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is string text && !string.IsNullOrEmpty(text);
}

public class IsListNotNullOrEmptyConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is IEnumerable list && list.GetEnumerator().MoveNext();
}

public class IsListNullOrEmptyConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        !(value is IEnumerable list && list.GetEnumerator().MoveNext());
}

public class IntToBoolConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        System.Convert.ToInt32(value ?? 0, culture) != 0;
}

/// <summary>True when the bound value equals the converter parameter.</summary>
public class IsEqualConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        Equals(value, parameter);
}

/// <summary>True when the bound enum value equals the converter parameter.</summary>
public class EnumToBoolConverter : BaseConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        value is Enum && Equals(value, parameter);
}

/// <summary>
/// The toolkit's OperatorType also has Equal, Smaller and SmallerOrEqual, but this stub has only
/// three operators. CompareConverter below treats any value other than NotEqual and GreaterOrEqual
/// as Greater.
/// </summary>
public enum OperatorType
{
    NotEqual,
    Greater,
    GreaterOrEqual,
}

/// <summary>
/// Compares the bound value with ComparingValue; returns TrueObject/FalseObject when both are
/// set, else the bool result.
/// </summary>
public class CompareConverter : BaseConverter
{
    public IComparable? ComparingValue { get; set; }

    public OperatorType ComparisonOperator { get; set; }

    public object? TrueObject { get; set; }

    public object? FalseObject { get; set; }

    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not IComparable comparable || ComparingValue is null)
        {
            throw new ArgumentException("value and ComparingValue must be IComparable");
        }

        var other = ComparingValue.GetType() == value.GetType()
            ? ComparingValue
            : (IComparable)System.Convert.ChangeType(ComparingValue, value.GetType(), culture);
        var result = comparable.CompareTo(other);
        var isTrue = ComparisonOperator switch
        {
            OperatorType.NotEqual => result != 0,
            OperatorType.GreaterOrEqual => result >= 0,
            _ => result > 0,
        };

        if (TrueObject is null || FalseObject is null)
        {
            return isTrue;
        }

        return isTrue ? TrueObject : FalseObject;
    }
}
