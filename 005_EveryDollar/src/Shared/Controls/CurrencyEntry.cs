/*
 * Numeric text entry that keeps a nullable decimal Amount and its shown text in sync in both
 * directions. While focused, each edit is reformatted as cents and refused if it exceeds Max, and
 * text that parses updates Amount. While unfocused, changes to Amount rewrite Text. Losing focus
 * rebuilds the text from Amount, and ZeroValueAsNull decides whether zero shows as empty and is
 * stored as null.
 */
using System.Runtime.CompilerServices;
using EveryDollar.Common;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace EveryDollar.Shared.Controls;

public class CurrencyEntry : EntryLabel
{
    public static readonly BindableProperty AmountProperty = BindableProperty.Create(propertyName: "Amount", returnType: typeof(decimal?), defaultBindingMode: BindingMode.TwoWay, declaringType: typeof(CurrencyEntry));
    /// <summary>
    /// Default ceiling of 9,999,999.99, checked against the parsed value of each focused edit.
    /// </summary>
    public static readonly BindableProperty MaxProperty = BindableProperty.Create(propertyName: "Max", returnType: typeof(decimal), defaultBindingMode: BindingMode.TwoWay, declaringType: typeof(CurrencyEntry), defaultValue: 9999999.99M);
    public static readonly BindableProperty FocusOnLoadProperty = BindableProperty.Create(propertyName: "FocusOnLoad", returnType: typeof(bool), defaultBindingMode: BindingMode.OneWay, declaringType: typeof(CurrencyEntry), defaultValue: false);
    private readonly Func<IDispatcher?> dispatcherFactory;

    public CurrencyEntry() : this(null) { }

    internal CurrencyEntry(IDispatcher? dispatcher)
    {
        // The lambda reads the element's own Dispatcher when a delayed focus is queued, unless a
        // dispatcher was passed in.
        dispatcherFactory = () => dispatcher ?? Dispatcher;
        Keyboard = Keyboard.Numeric;
        Placeholder = "$0.00";
        FontAutoScalingEnabled = false;
        Text = Amount.HasValue ? Amount.Value.ToCurrencyString() : null;
        Unfocused += OnUnfocus;
    }

    public bool? FocusOnLoad
    {
        get => (bool?)GetValue(FocusOnLoadProperty);
        set => SetValue(FocusOnLoadProperty, value);
    }

    public decimal? Amount
    {
        get => (decimal?)GetValue(AmountProperty);
        set => SetValue(AmountProperty, value);
    }

    public decimal Max
    {
        get => (decimal)GetValue(MaxProperty);
        set => SetValue(MaxProperty, value);
    }

    public bool ZeroValueAsNull { get; set; }

    public override void Dispose()
    {
        base.Dispose();
        Unfocused -= OnUnfocus;
        GC.SuppressFinalize(this);
    }

    protected override void OnTextChanged(string oldValue, string? newValue)
    {
        // A bare zero clears the field, and Amount becomes null or zero according to
        // ZeroValueAsNull.
        if (newValue == "0.00")
        {
            Text = null;
            Amount = ZeroValueAsNull ? default(decimal?) : decimal.Zero;
            return;
        }

        if (IsFocused && newValue != null)
        {
            var formattedValue = CurrencyHelper.FormatAsCents(newValue);
            var value = formattedValue.ToDecimalFromCurrency().Item2;
            // Setting Text re-enters this method with the formatted string, so Amount is updated
            // on that later pass rather than this one.
            if (newValue != formattedValue && value <= Max)
            {
                Text = formattedValue;
                return;
            }

            if (newValue != formattedValue)
            {
                // A reformatted value above Max is refused by restoring the previous text.
                Text = oldValue;
                return;
            }
        }

        base.OnTextChanged(oldValue, newValue);
        (var success, var amount) = newValue.ToDecimalFromCurrency();
        // Unparseable text that is not empty leaves Amount unchanged; only empty text clears it.
        if (success)
            Amount = amount;
        else if (string.IsNullOrEmpty(newValue))
            Amount = default(decimal?);

        InvalidateMeasure();
    }

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // Amount is pushed into Text only when unfocused, so bound updates don't overwrite what
        // the user is typing; the early return skips the checks below.
        if (!IsFocused && propertyName == AmountProperty.PropertyName)
        {
            Text = Amount.HasValue ? Amount.Value.ToCurrencyString() : null;
            return;
        }

        if (propertyName == FocusOnLoadProperty.PropertyName && FocusOnLoad == true) {
            dispatcherFactory().DispatchDelayed(TimeSpan.FromMilliseconds(150), () => Focus());
        }

        // Any cursor move while focused is snapped back to the end of the text, so typing always
        // appends.
        if (IsFocused && (propertyName == CursorPositionProperty.PropertyName) && !string.IsNullOrEmpty(Text) && CursorPosition != Text.Length)
        {
            CursorPosition = Text.Length;
        }
    }

    private void OnUnfocus(object? sender, FocusEventArgs focusEventArgs)
    {
        FormatAsCurrency();
    }

    private void FormatAsCurrency()
    {
        // With ZeroValueAsNull, zero or no amount leaves the field empty; otherwise a missing
        // amount shows as zero.
        if (ZeroValueAsNull)
            Text = Amount == 0 ? null : Amount?.ToCurrencyString();
        else
            Text = Amount.GetValueOrDefault().ToCurrencyString();
    }
}
