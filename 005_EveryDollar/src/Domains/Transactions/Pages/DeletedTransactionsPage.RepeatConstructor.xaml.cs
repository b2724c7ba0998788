/*
 * Builds a content page whose constructor loads its XAML-declared layout.
 */
namespace EveryDollar.Domains.Transactions.Pages;

public partial class DeletedTransactionsPage : ContentPage
{
    public DeletedTransactionsPage()
    {
        // Must run before any XAML-named element is used.
        InitializeComponent();
    }
}
