/*
 * A data template defined in compiled XAML; its constructor builds the template's content from
 * that markup through the generated InitializeComponent.
 */
namespace EveryDollar.Shared.Controls;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class SfPullToRefreshSpinner : global::Microsoft.Maui.Controls.DataTemplate
{
	public SfPullToRefreshSpinner()
	{
		InitializeComponent();
	}
}
