/*
 * Edits a transaction known only by its id. The constructor starts a fire-and-forget fetch that
 * loads the transaction through the transactions model and then fills the base form fields. Until
 * that fetch stores a model, deleting does nothing and saving throws. Fetch errors are logged and
 * swallowed, and IsLoading is reset whatever happens.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;
using Lorrivik.Logging.Loggers.Mobile;


namespace EveryDollar.Domains.Transactions.ViewModels;

public class EditRemoteTransactionViewModel : EditTransactionViewModelBase
{
    private readonly string transactionId;
    private readonly ITransactionsModel transactionsModel;
    private ITransactionModel model;

    public EditRemoteTransactionViewModel(string transactionId, ITransactionsModel transactionsModel, 
        ITransactionSuggestionService transactionSuggestionService, IAppFeatures appFeatures) 
        : base(transactionSuggestionService, appFeatures)
    {
        this.transactionId = transactionId;
        this.transactionsModel = transactionsModel;
        FetchTransaction();
    }

    public override bool IsExistingTransaction => true;

    protected override async Task LoadingAsync(CancellationToken cancellationToken)
    {
        // Uses CancellationToken.None, so the token passed to this method cannot cancel the fetch.
        model = await transactionsModel.FetchTransactionAsync(transactionId, CancellationToken.None);
    }

    protected override Task DeletingAsync(CancellationToken cancellationToken)
    {
        // If the fetch failed the model is null and delete does nothing.
        return model != null ? transactionsModel.DeleteTransactionAsync(model.Id, cancellationToken) : Task.CompletedTask;
    }

    protected override async Task SavingAsync(CancellationToken cancellationToken)
    {
        // Saving before a successful fetch fails with an exception instead of saving nothing.
        if (model == null) throw new InvalidOperationException("Transaction could not be loaded.");
        // The model's current transaction goes through the base PopulateTransaction before it is
        // saved.
        var transaction = PopulateTransaction(model.GetTransaction());
        await model.SaveAsync(transaction, cancellationToken);
    }

    /// <summary>
    /// This method is async void, so nothing awaits it and its exceptions surface only through this
    /// catch. A fetch that leaves the model null fails on the first field read and is logged here.
    /// </summary>
    private async void FetchTransaction()
    {
        try
        {
            IsLoading = true;
            await LoadingAsync(CancellationToken.None);
            Date = model.Date;
            Merchant = model.Merchant;
            Description = model.Description;
            CheckNumber = model.CheckNumber;
            Note = model.Note;
            // The sign is split out. For example, an amount of -42.50 gives 42.50 as an Expense,
            // and 0 also counts as an Expense.
            AbsoluteAmount = Math.Abs(model.Amount);
            TransactionType = model.Amount <= 0 ? TransactionType.Expense : TransactionType.Income;
            AddAllocations(model.Allocations, false);
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
        finally
        {
            IsLoading = false;
        }
    }
}
