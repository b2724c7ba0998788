/*
 * Keeps a nullable percentage in Amount, bound two-way, in step with the typed text. While the
 * user types, the text is cut to at most three digits after the point and parsed into Amount. On
 * losing focus, the text is rebuilt from Amount. A change to Amount from outside updates the text
 * only while the field is unfocused.
 */
using EveryDollar.Common;

namespace EveryDollar.Shared.Controls;

public class PercentageEntry : EntryLabel, IDisposable
{
    public static readonly BindableProperty AmountProperty =
        BindableProperty.Create(nameof(Amount), typeof(decimal?), typeof(PercentageEntry), null, BindingMode.TwoWay);
        
    private const int MaximumDecimalDigits = 3;
        
    public decimal? Amount
    {
        get => (decimal?)GetValue(AmountProperty);
        set => SetValue(AmountProperty, value);
    }
        
    public PercentageEntry()
    {
        Keyboard = Keyboard.Numeric;
        Placeholder = "0%";
        Text = Amount?.ToPercentageString();
        // Dispose removes this handler.
        Unfocused += FormatAsPercentage;
    }
        
    private void FormatAsPercentage(object sender, FocusEventArgs e)
    {
        // A null Amount is shown as a formatted zero, so the field never stays blank after
        // editing.
        Text = Amount.GetValueOrDefault().ToPercentageString();
    }

    protected override void OnTextChanged(string oldValue, string newValue)
    {
        if(IsFocused && newValue is not null)
        {
            //if there is more than the maximum amount of digits after the decimal point, remove the extra digits
            var decimalIndex = newValue.IndexOf('.');
            // Length minus the point's index counts the point and the digits after it. For
            // "12.3456", 7 - 2 = 5 > 3, so the text is cut to its first 2 + 3 + 1 = 6 characters,
            // "12.345". Setting Text runs this method again with the shorter value.
            if(decimalIndex > -1 && newValue.Length - decimalIndex > MaximumDecimalDigits)
            {
                Text = newValue.Substring(0, decimalIndex + MaximumDecimalDigits + 1);
            }
        }
            
        base.OnTextChanged(oldValue, newValue);
        Amount = newValue?.ToDecimalFromPercentage();
        InvalidateMeasure();
    }
        
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        
        // When Amount is null, the text is left as it is rather than cleared.
        if (Amount == null)
        {
            return;
        }

        // Refreshing only while unfocused keeps the text the user is typing from being
        // overwritten.
        if (!IsFocused && propertyName == AmountProperty.PropertyName)
        {
            Text = Amount?.ToPercentageString();
        }
    }
        
    public override void Dispose()
    {
        base.Dispose();
        Unfocused -= FormatAsPercentage;
        GC.SuppressFinalize(this);
    }
}
