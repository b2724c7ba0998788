/*
 * A BoxView subclass whose constructor only loads its XAML-defined appearance.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Transactions.Views;

public partial class TransactionsListFooterBoxView : BoxView
{
    public TransactionsListFooterBoxView()
	{
		InitializeComponent();
	}
}
