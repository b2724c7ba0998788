namespace EveryDollar.Domains.PaycheckPlanning.Models;

/// <summary>
/// The order is the guidance sequence, so reordering members changes stepping and stored values.
/// </summary>
public enum GuidanceStep
{
	ShowMe,
	StepOne,
	StepTwo,
	StepThree,
	StepFour,
	StepFive,
	Completed,
	/// <summary>
	/// It comes after Completed, so stepping past Completed reaches this step.
	/// </summary>
	SafeToSpendStep,
	// The step names the fill-plan rows and the guidance model use.
	AvailableFundsStep,
	Good,
	Done,
	Expenses,
	PayThemselves,
	CompletedPlanning,
	ConfirmedFundingSource,
	ConfirmedTransactions,
	CompletedFill
}
