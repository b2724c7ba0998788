/*
 * Shows a phone number as formatted text while storing only its digits in the two-way PhoneNumber
 * property. Typed text is reformatted. Because that reformat sets Text, OnTextChanged runs again,
 * then finds the text already formatted and passes it to PhoneNumber, which strips it to digits. A
 * bound PhoneNumber change goes through OnPhoneNumberChanged and updates Text only when the
 * formatted result differs, which stops the two from updating each other in a loop.
 */
using System.Text;

namespace EveryDollar.Shared.Controls;

public class PhoneNumberEntry : EntryLabel
{
    public static readonly BindableProperty PhoneNumberProperty =
        BindableProperty.Create(nameof(PhoneNumber), typeof(string), typeof(PhoneNumberEntry), null, BindingMode.TwoWay,
            propertyChanged: OnPhoneNumberChanged);

    private static void OnPhoneNumberChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var entry = (PhoneNumberEntry)bindable;
        var formatted = FormatPhoneNumber((string)newValue);
        // Text is compared as empty when null, since FormatPhoneNumber returns "" for a null or
        // empty value.
        if (!string.Equals(formatted, entry.Text ?? string.Empty))
        {
            entry.Text = formatted;
        }
    }

    public string PhoneNumber
    {
        get => (string)GetValue(PhoneNumberProperty);
        set
        {
            SetValue(PhoneNumberProperty, GetPhoneNumberDigits(value));
            if (!string.Equals(FormatPhoneNumber(value), Text))
            {
                Text = value;
            }
        }
    }

    public PhoneNumberEntry()
    {
        Keyboard = Keyboard.Telephone;
        Placeholder = "(___) ___-____";
        // 14 is the length of the full "(XXX) XXX-XXXX" form.
        MaxLength = 14;
    }

    protected override void OnTextChanged(string oldValue, string newValue)
    {
        base.OnTextChanged(oldValue, newValue);

        var formattedPhoneNumber = string.IsNullOrEmpty(newValue) ? string.Empty : FormatPhoneNumber(newValue);
        if (string.Equals(formattedPhoneNumber, Text))
        {
            PhoneNumber = formattedPhoneNumber;
        }
        else
        {
            Text = formattedPhoneNumber;
        }

        // After each reformat, the cursor moves to the end, because inserted punctuation shifts
        // the text.
        CursorPosition = Text?.Length ?? 0;
    }

    private static string FormatPhoneNumber(string value)
    {
        if (string.IsNullOrEmpty(value))
            return "";

        var digits = GetPhoneNumberDigits(value);
        // Grouping depends on the digit count: "555" stays as it is, "55512" becomes "555-12", and
        // "5551234" becomes "(555) 123-4".
        if (digits.Length < 4) return digits;

        var sb = new StringBuilder();
        if (digits.Length < 7)
        {
            sb.Append(digits.Substring(0, 3));
            sb.Append('-');
            sb.Append(digits.Substring(3, digits.Length - 3));
        }
        else
        {
            sb.Append('(');
            sb.Append(digits.Substring(0, 3));
            sb.Append(") ");
            sb.Append(digits.Substring(3, 3));
            sb.Append('-');
            sb.Append(digits.Substring(6, digits.Length - 6));
        }
        return sb.ToString();
    }

    private static string GetPhoneNumberDigits(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }

        var digits = new string(value.Where(char.IsDigit).ToArray());

        // remove country code
        if (digits.Length > 10)
        {
            return digits[^10..];
        }

        return digits;
    }
}
