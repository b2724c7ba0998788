/*
 * Declares a transaction list control that adds nothing to VirtualListView.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Transactions.Controls.TransactionListView;

#pragma warning disable CS0618
public class TransactionListView : VirtualListView
{
}
#pragma warning restore CS0618
