/*
 * A Grid-based chart element whose layout comes from its XAML, with one boolean bindable property
 * that a binding can set one way.
 */
namespace EveryDollar.Domains.SmartMoney.Controls.Guides
{
    public partial class LeftSnakeChartElement : Grid
    {
        /// <summary>
        /// Defaults to true, so the connector shows unless a binding or setter turns it off.
        /// </summary>
        public static readonly BindableProperty IsConnectorVisibleProperty =
            BindableProperty.Create(
                nameof(IsConnectorVisible),
                typeof(bool),
                typeof(RightSnakeChartElement),
                true,
                BindingMode.OneWay
            );

        public LeftSnakeChartElement()
        {
            InitializeComponent();
        }

        public bool IsConnectorVisible
        {
            // The getter and setter go through the bindable property store, so bindings and styles
            // act on the same value.
            get => (bool)GetValue(IsConnectorVisibleProperty);
            set => SetValue(IsConnectorVisibleProperty, value);
        }
    }
}
