namespace EveryDollar.Domains.PaycheckPlanning.Subviews;

public partial class PaycheckPlanningGuidanceView
{
}
