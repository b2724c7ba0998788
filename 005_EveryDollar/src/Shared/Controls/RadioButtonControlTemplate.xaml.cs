/*
 * Defines a compiled MAUI control template whose visual content comes from XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RadioButtonControlTemplate : ControlTemplate
{

	/// <summary>
	/// InitializeComponent builds the template's XAML content when the template is constructed.
	/// </summary>
	public RadioButtonControlTemplate()
		=> InitializeComponent();
}
