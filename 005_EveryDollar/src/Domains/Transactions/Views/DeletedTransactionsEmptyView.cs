/*
 * Loads its compiled XAML layout when constructed; the class holds no other logic.
 */
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Transactions.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeletedTransactionsEmptyView
{
	public DeletedTransactionsEmptyView()
	{
		InitializeComponent();
	}
}
