/*
 * Subclass of the shared radio response selector whose constructor only loads the layout declared
 * in markup.
 */
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.Budget.Pages.ResetBudget;

public partial class ResetSelectionView : RadioResponseSelector
{
	public ResetSelectionView()
	{
		InitializeComponent();
	}
}
