/*
 * Converts snowball budget items to and from the debt snowball API's DebtContract. The outgoing
 * mapping copies fields straight across and translates the debt type through
 * ToSnowballDebtTypeContract. The incoming mapping turns null strings into empty ones and null
 * numbers into zero, except RecommendedPayment and PayoffDate, which keep their contract values.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.DebtSnowball.Extensions;

namespace EveryDollar.Domains.Budget.Extensions;

public static class SnowballDebtBudgetItemExtensions
{
	public static global::EveryDollar.Shared.DebtSnowball.ApiClient.Contracts.DebtContract ToContract(this SnowballDebtBudgetItem debt) =>
		new()
		{
			DebtExternalId = debt.DebtExternalId,
			Name = debt.Label,
			DebtType = debt.DebtType.ToSnowballDebtTypeContract(),
			InitialBalance = debt.OriginalBalance,
			CurrentBalance = debt.Balance,
			MinimumPayment = debt.MinimumPayment,
			InterestRate = debt.InterestRate,
			SortOrder = debt.SortOrder
		};

	/// <summary>
	/// ToDebtTypeModel comes from the shared DebtSnowball extensions, not from the ToModel
	/// overloads in DebtTypeExtensions.
	/// </summary>
	public static SnowballDebtBudgetItem FromContract(this global::EveryDollar.Shared.DebtSnowball.ApiClient.Contracts.DebtContract debtContract) =>
		new()
		{
			DebtExternalId = debtContract.DebtExternalId ?? string.Empty,
			Label = debtContract.Name ?? string.Empty,
			DebtType = debtContract.DebtType.ToDebtTypeModel(),
			OriginalBalance = debtContract.InitialBalance ?? 0,
			Balance = debtContract.CurrentBalance ?? 0,
			MinimumPayment = debtContract.MinimumPayment ?? 0,
			RecommendedPayment = debtContract.RecommendedPayment,
			InterestRate = debtContract.InterestRate ?? 0,
			SortOrder = debtContract.SortOrder ?? 0,
			PayoffDate = debtContract.DebtPayoffDate
		};
}
