/*
 * Creates a new transaction instead of editing one: the date starts as today, and loading and
 * deleting do nothing because no stored transaction exists yet. Saving fills a fresh Transaction
 * from the shared editing state in the base class and passes it to the transactions model.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class CreateTransactionViewModel : EditTransactionViewModelBase
{
    private readonly ITransactionsModel transactionsModel;

    public CreateTransactionViewModel(ITransactionsModel transactionsModel,
        ITransactionSuggestionService transactionSuggestionService, IAppFeatures appFeatures) :
        base(transactionSuggestionService, appFeatures)
    {
        this.transactionsModel = transactionsModel;
        Date = DateTime.Today;
    }

    public override bool IsExistingTransaction => false;

    protected override Task LoadingAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    protected override Task DeletingAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    protected override async Task SavingAsync(CancellationToken cancellationToken)
    {
        // PopulateTransaction in the base class copies the edited values onto the new Transaction
        // before it is created.
        var transaction = PopulateTransaction(new Transaction());

        await transactionsModel.CreateTransactionAsync(transaction, cancellationToken);
    }
}
