/*
 * Resolves its view model from the app's service provider in the constructor and keeps it as the
 * binding context, undoing any other context set later.
 */
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Transactions.Views;

public partial class TransactionsListHeaderView : ContentView
{
    private readonly TransactionsListHeaderViewModel viewModel;

    public TransactionsListHeaderView()
    {
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<TransactionsListHeaderViewModel>();
    }

    protected override void OnBindingContextChanged()
    {
        // Reassigning the context re-enters this override, which then calls the base handler once
        // for the restored view model.
        if (BindingContext is not TransactionsListHeaderViewModel)
        {
            BindingContext = viewModel;
            return;
        }

        base.OnBindingContextChanged();
    }
}
