/*
 * Syncfusion button subclass configured by its companion XAML markup.
 */
using Syncfusion.Maui.Buttons;

namespace EveryDollar.Shared.Controls.Buttons;

public partial class SpinnerButton : SfButton
{
	public SpinnerButton()
	{
		// Without this call, nothing declared in the XAML is applied.
		InitializeComponent();
	}
}
