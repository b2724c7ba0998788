/*
 * An observable collection of transaction cell view models for one month, kept in the settable
 * Month property.
 */
using System.Collections.ObjectModel;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class GroupedTransactionCellViewModel(
	DateTime month,
	ObservableCollection<ITransactionCellViewModel> transactionCellViewModels)
	: ObservableCollection<ITransactionCellViewModel>(transactionCellViewModels)
{
	public DateTime Month
	{
		get;
		set;
	} = month;
}
