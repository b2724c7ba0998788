/*
 * Lays out an undo banner as a flex layout built from its paired XAML, with a merchant name and an
 * amount exposed as two-way bindable properties.
 */
namespace EveryDollar.Domains.Budget.Views.Budget.Controls
{
    public partial class UndoBannerContent : FlexLayout
    {
        /// <summary>
        /// Two-way binding sends changes made on the control back to the bound source; the default
        /// value is an empty string.
        /// </summary>
        public static readonly BindableProperty MerchantProperty =
            BindableProperty.Create(
                nameof(Merchant),
                typeof(string),
                typeof(UndoBannerContent),
                string.Empty,
                BindingMode.TwoWay);

        public static readonly BindableProperty AmountProperty =
            BindableProperty.Create(
                nameof(Amount),
                typeof(decimal),
                typeof(UndoBannerContent),
                null,
                BindingMode.TwoWay);

        public string Merchant
        {
            // Goes through the bindable property store, so bindings supply the value.
            get => (string)GetValue(MerchantProperty);
            set => SetValue(MerchantProperty, value);
        }

        public decimal Amount
        {
            get => (decimal)GetValue(AmountProperty);
            set => SetValue(AmountProperty, value);
        }

        public UndoBannerContent()
        {
            // Builds the child elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
