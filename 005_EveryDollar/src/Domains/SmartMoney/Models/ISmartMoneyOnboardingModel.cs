/*
 * Tracks which primer pages have been seen and which to show. The guides page is marked seen
 * through its setter, and the transactions page only through SetHasSeenTransactionsPrimerPage.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface ISmartMoneyOnboardingModel : INotifyPropertyChanged
{
	bool HasSeenGuidesPrimerPage { get; set; }
	bool HasSeenTransactionsPrimerPage { get; }

	bool ShouldShowGuidesPrimer { get; }
	bool ShouldShowTransactionPrimer { get; }
	bool ShouldShowBudgetPrimer { get; }

	void SetHasSeenTransactionsPrimerPage();
}
