/*
 * Declares two bindable boolean properties on the transaction row grid, both two-way by default:
 * one switches selection mode and runs a change callback, the other controls whether the separator
 * shows.
 */
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Shapes;
namespace EveryDollar.Domains.Transactions.Views;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TransactionItemViewCell : Grid
{
    /// <summary>
    /// Starts false. MAUI invokes OnIsSelectEnabledChanged only when a set value differs from the
    /// current one.
    /// </summary>
    public static readonly BindableProperty IsSelectEnabledProperty = BindableProperty.Create(
		propertyName: nameof(IsSelectEnabled),
		returnType: typeof(bool),
		declaringType: typeof(TransactionItemViewCell),
        defaultValue: false,
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: OnIsSelectEnabledChanged);

    /// <summary>
    /// Starts true and has no change callback, so only its bindings react to updates.
    /// </summary>
    public static readonly BindableProperty IsSeparatorVisibleProperty = BindableProperty.Create(
        propertyName: nameof(IsSeparatorVisible),
        returnType: typeof(bool),
        declaringType: typeof(TransactionItemViewCell),
        defaultValue : true,
        defaultBindingMode: BindingMode.TwoWay);
}
