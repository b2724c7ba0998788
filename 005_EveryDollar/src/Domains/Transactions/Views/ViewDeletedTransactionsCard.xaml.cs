/*
 * Card whose command fetches deleted transactions through the shared transactions model, then
 * navigates to the deleted-transactions page.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Pages;
using EveryDollar.Shared.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Transactions.Views;

public partial class ViewDeletedTransactionsCard : LorrivikCard
{
    public ViewDeletedTransactionsCard()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The toolkit generates a ViewDeletedTransactionsCommand property from this method for the
    /// card to bind to.
    /// </summary>
    [RelayCommand]
    private static async Task ViewDeletedTransactions(CancellationToken token)
    {
        var transactionsModel = Startup.ServiceProvider.GetRequiredService<ITransactionsModel>();
        // Awaited first, so navigation happens only after the fetch completes; if it throws, the
        // page is not opened.
        await transactionsModel.GetDeletedTransactionsAsync(CancellationToken.None);

        // The route is the page's class name.
        await Shell.Current.GoToAsync(nameof(DeletedTransactionsPage));
    }
}
