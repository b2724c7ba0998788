/*
 * Builds the view used for each transaction coin. Every call creates a new CoinView with its own
 * name scope and hooks its drag-start and drop events to handlers on the owning BudgetPage.
 */
using EveryDollar.Domains.Budget.ViewModels;
using CommunityToolkit.Maui.Alerts;
using EveryDollar.Domains.Budget.Controls;
using EveryDollar.Domains.Budget.Models;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using EveryDollar.Shared.Transactions;
using Microsoft.Maui.Controls.Internals;

namespace EveryDollar.Domains.Budget.Pages;

public partial class BudgetPage : ContentPage
{
    private sealed partial class CoinTemplateLoader
    {
        private readonly BudgetPage root;

        internal CoinTemplateLoader(BudgetPage root) => this.root = root;

        internal object LoadDataTemplate()
        {
            var coinView = new CoinView();
            NameScope nameScope = new();
            // Giving each coin its own name scope keeps names inside one coin's template separate
            // from those in other coins.
            NameScope.SetNameScope(coinView, nameScope);
            
            coinView.DragStarting += root.TransactionCoinDragStart;
            coinView.DropCompleted += root.TransactionCoinDrop;
            return coinView;
        }
    }
}
