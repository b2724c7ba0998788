/*
 * Defines a card control whose layout comes from the generated partial class, and adds a one-way
 * bindable boolean UseSafeArea that defaults to false. Its change callback only casts the new
 * value to bool.
 */
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared.Controls;

public partial class AddTransactionFrame : LorrivikCard
{
    public AddTransactionFrame()
    {
        // Builds the child elements declared in the paired markup, so they exist only after this
        // call.
        InitializeComponent();
    }

    public bool UseSafeArea
    {
        get => (bool) GetValue(UseSafeAreaProperty);
        set => SetValue(UseSafeAreaProperty, value);
    }

    public static readonly BindableProperty UseSafeAreaProperty =
        BindableProperty.Create(
            propertyName: nameof(UseSafeArea),
            returnType: typeof(bool),
            declaringType: typeof(AddTransactionFrame),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                _ = (bool) newValue;
            });
}
