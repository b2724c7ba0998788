/*
 * Code-behind for a XAML view typed to a title prompt model.
 */
using EveryDollar.Domains.SmartMoney.Models.Prompts;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

public sealed partial class TitleModality : ModalityBaseView<ITitlePromptModel>
{
	public TitleModality()
	{
		// Builds the controls declared in the paired XAML markup.
		InitializeComponent();
	}
}
