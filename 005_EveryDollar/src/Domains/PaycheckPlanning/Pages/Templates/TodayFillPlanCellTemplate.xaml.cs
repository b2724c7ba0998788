/*
 * Grid cell template whose constructor only loads its XAML-defined layout.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Pages.Templates;
public partial class TodayFillPlanCellTemplate : Grid
{
	public TodayFillPlanCellTemplate()
	{
		InitializeComponent();
	}
}
