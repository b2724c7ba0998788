/*
 * A Grid-based view that loads its XAML layout when constructed and exposes one bindable boolean
 * for bindings to set.
 */
namespace EveryDollar.Domains.SmartMoney.Controls.Guides;

public partial class RightSnakeChartElement : Grid
{
	public RightSnakeChartElement()
	{
		InitializeComponent();
	}

	public bool IsConnectorVisible
	{
		get => (bool)GetValue(IsConnectorVisibleProperty);
		set => SetValue(IsConnectorVisibleProperty, value);
	}

	/// <summary>
	/// Defaults to true; OneWay bindings push source values into the control, never back out.
	/// </summary>
	public static readonly BindableProperty IsConnectorVisibleProperty =
		BindableProperty.Create(nameof(IsConnectorVisible), typeof(bool), typeof(RightSnakeChartElement), true, BindingMode.OneWay);
}
