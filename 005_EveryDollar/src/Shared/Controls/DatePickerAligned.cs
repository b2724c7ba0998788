/*
 * Date picker that adds a one-way bindable Alignment value, defaulting to Left; this class only
 * stores the value and applies no layout itself.
 */
namespace EveryDollar.Shared.Controls;

public class DatePickerAligned : DatePicker
{
    public static readonly BindableProperty AlignmentProperty = BindableProperty.Create(propertyName: "Alignment", returnType: typeof(DatePickerAlignment), defaultBindingMode: BindingMode.OneWay, declaringType: typeof(DatePickerAligned), defaultValue: DatePickerAlignment.Left);

    public DatePickerAlignment Alignment
    {
        get => (DatePickerAlignment)GetValue(AlignmentProperty);
        set => SetValue(AlignmentProperty, value);
    }
}
