/*
 * Maps the domain DebtType to user-facing labels, to image resource names, and to and from two
 * external enums: the snowball API client's DebtTypeContract and the budget client's DebtType.
 * Every switch lists the same ten members and matches them by name, not by numeric value, so the
 * enums may number their members differently. Any other value, such as an integer cast to the
 * enum, throws ArgumentOutOfRangeException. Adding a debt type therefore means extending every
 * switch here, or conversions will throw at runtime. ToModel is overloaded by parameter type, so
 * the source enum picks the direction.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;
using BudgetContracts = Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Extensions;

public static class DebtTypeExtensions
{
	/// <summary>
	/// Returns the label shown to users. Some labels differ from the member names: Automotive reads
	/// Auto, RetirementLoan reads 401(k) Loan and RealEstateLoan reads Real Estate.
	/// </summary>
	public static string ToDisplayName(this DebtType debtType) =>
		debtType switch
		{
			DebtType.CreditCard => "Credit Card",
			DebtType.Automotive => "Auto",
			DebtType.StudentLoan => "Student Loan",
			DebtType.RetirementLoan => "401(k) Loan",
			DebtType.BankLoan => "Bank Loan",
			DebtType.Medical => "Medical",
			DebtType.Family => "Family",
			DebtType.RealEstateLoan => "Real Estate",
			DebtType.IRS => "IRS",
			DebtType.Other => "Other",
			_ => throw new ArgumentOutOfRangeException(nameof(debtType), debtType, "The debt type DisplayName is not supported.")
		};

	/// <summary>
	/// Builds an image resource name by appending color directly, with no separator, so the caller
	/// must include any separator itself. With the default empty color, CreditCard gives
	/// debt_type_credit_card; with color "X" it gives debt_type_credit_cardX. Some stems also
	/// differ from the member names, such as car for Automotive, bank for BankLoan and 401k_loan
	/// for RetirementLoan.
	/// </summary>
	public static string ToDebtImage(this DebtType debtType, string color = "") =>
		debtType switch
		{
			DebtType.CreditCard => $"debt_type_credit_card{color}",
			DebtType.Automotive => $"debt_type_car{color}",
			DebtType.StudentLoan => $"debt_type_student_loan{color}",
			DebtType.RetirementLoan => $"debt_type_401k_loan{color}",
			DebtType.BankLoan => $"debt_type_bank{color}",
			DebtType.Medical => $"debt_type_medical{color}",
			DebtType.Family => $"debt_type_family{color}",
			DebtType.RealEstateLoan => $"debt_type_real_estate{color}",
			DebtType.IRS => $"debt_type_irs{color}",
			DebtType.Other => $"debt_type_other{color}",
			_ => throw new ArgumentOutOfRangeException(nameof(debtType), debtType, "The debt type DebtImage is not supported.")
		};

	/// <summary>
	/// Converts the snowball API contract enum into the domain enum; it is the inverse of
	/// ToSnowballDebtTypeContract.
	/// </summary>
	public static DebtType ToModel(this DebtTypeContract debtTypeContract) =>
		debtTypeContract switch
		{
			DebtTypeContract.CreditCard => DebtType.CreditCard,
			DebtTypeContract.Automotive => DebtType.Automotive,
			DebtTypeContract.StudentLoan => DebtType.StudentLoan,
			DebtTypeContract.RetirementLoan => DebtType.RetirementLoan,
			DebtTypeContract.BankLoan => DebtType.BankLoan,
			DebtTypeContract.Medical => DebtType.Medical,
			DebtTypeContract.Family => DebtType.Family,
			DebtTypeContract.RealEstateLoan => DebtType.RealEstateLoan,
			DebtTypeContract.IRS => DebtType.IRS,
			DebtTypeContract.Other => DebtType.Other,
			_ => throw new ArgumentOutOfRangeException(nameof(debtTypeContract), debtTypeContract, "The debt type Model is not supported.")
		};

	/// <summary>
	/// Does the same mapping from the budget client enum; the BudgetContracts alias keeps this
	/// overload distinct from the domain DebtType. It is the inverse of ToBudgetDebtTypeContract.
	/// </summary>
	public static DebtType ToModel(this BudgetContracts.DebtType debtTypeContract) =>
		debtTypeContract switch
		{
			BudgetContracts.DebtType.CreditCard => DebtType.CreditCard,
			BudgetContracts.DebtType.Automotive => DebtType.Automotive,
			BudgetContracts.DebtType.StudentLoan => DebtType.StudentLoan,
			BudgetContracts.DebtType.RetirementLoan => DebtType.RetirementLoan,
			BudgetContracts.DebtType.BankLoan => DebtType.BankLoan,
			BudgetContracts.DebtType.Medical => DebtType.Medical,
			BudgetContracts.DebtType.Family => DebtType.Family,
			BudgetContracts.DebtType.RealEstateLoan => DebtType.RealEstateLoan,
			BudgetContracts.DebtType.IRS => DebtType.IRS,
			BudgetContracts.DebtType.Other => DebtType.Other,
			_ => throw new ArgumentOutOfRangeException(nameof(debtTypeContract), debtTypeContract, "The debt type Model is not supported.")
		};

	/// <summary>
	/// Produces the snowball API enum for outgoing debts;
	/// SnowballDebtBudgetItemExtensions.ToContract uses it to fill DebtContract.DebtType.
	/// </summary>
	public static DebtTypeContract ToSnowballDebtTypeContract(this DebtType debtType) =>
		debtType switch
		{
			DebtType.CreditCard => DebtTypeContract.CreditCard,
			DebtType.Automotive => DebtTypeContract.Automotive,
			DebtType.StudentLoan => DebtTypeContract.StudentLoan,
			DebtType.RetirementLoan => DebtTypeContract.RetirementLoan,
			DebtType.BankLoan => DebtTypeContract.BankLoan,
			DebtType.Medical => DebtTypeContract.Medical,
			DebtType.Family => DebtTypeContract.Family,
			DebtType.RealEstateLoan => DebtTypeContract.RealEstateLoan,
			DebtType.IRS => DebtTypeContract.IRS,
			DebtType.Other => DebtTypeContract.Other,
			_ => throw new ArgumentOutOfRangeException(nameof(debtType), debtType, "The debt type SnowballDebtTypeContract is not supported.")
		};

	/// <summary>
	/// Produces the budget client enum for outgoing budget contracts.
	/// </summary>
	public static BudgetContracts.DebtType ToBudgetDebtTypeContract(this DebtType debtType) =>
		debtType switch
		{
			DebtType.CreditCard => BudgetContracts.DebtType.CreditCard,
			DebtType.Automotive => BudgetContracts.DebtType.Automotive,
			DebtType.StudentLoan => BudgetContracts.DebtType.StudentLoan,
			DebtType.RetirementLoan => BudgetContracts.DebtType.RetirementLoan,
			DebtType.BankLoan => BudgetContracts.DebtType.BankLoan,
			DebtType.Medical => BudgetContracts.DebtType.Medical,
			DebtType.Family => BudgetContracts.DebtType.Family,
			DebtType.RealEstateLoan => BudgetContracts.DebtType.RealEstateLoan,
			DebtType.IRS => BudgetContracts.DebtType.IRS,
			DebtType.Other => BudgetContracts.DebtType.Other,
			_ => throw new ArgumentOutOfRangeException(nameof(debtType), debtType, "The debt type Cpntract is not supported.")
		};
}
