/*
 * Edits a transaction whose model is already in memory. The constructor copies its fields into the
 * base form immediately. Loading reloads data only when the description is empty. Deleting goes
 * through the transactions model by id, and saving passes the transaction through the base
 * PopulateTransaction into the model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Services;


namespace EveryDollar.Domains.Transactions.ViewModels;

public class EditTransactionViewModel : EditTransactionViewModelBase
{
    private readonly ITransactionModel model;
    private readonly ITransactionsModel transactionsModel;
    
    private readonly TimeProvider timeProvider;

    public EditTransactionViewModel(ITransactionModel model, ITransactionsModel transactionsModel,
        ITransactionSuggestionService transactionSuggestionService, IAppFeatures appFeatures, 
        TimeProvider timeProvider) 
        : base(transactionSuggestionService, appFeatures)
    {
        this.model = model;
        this.transactionsModel = transactionsModel;
        Date = model.Date;
        Merchant = model.Merchant;
        Description = model.Description;
        CheckNumber = model.CheckNumber;
        Note = model.Note;
        // Sign is split out as in the remote editor: -42.50 gives 42.50 as an Expense, and 0
        // counts as an Expense.
        AbsoluteAmount = Math.Abs(model.Amount);
        TransactionType = model.Amount <= 0 ? TransactionType.Expense : TransactionType.Income;
        this.timeProvider = timeProvider;
        AddAllocations(this.model.Allocations, false);
    }

    public override bool IsExistingTransaction => true;

    protected override async Task LoadingAsync(CancellationToken cancellationToken)
    {
        // A transaction that already has a description skips the reload and the delay entirely.
        if (string.IsNullOrEmpty(model.Description))
        {
            // Both tasks start together and the wait ends when the longer one finishes. A 0.4 s
            // reload still takes 1.3 s, while a 2 s reload takes 2 s. The delay runs on the
            // injected TimeProvider, so a fake provider can advance it, and the token cancels
            // both.
            await Task.WhenAll(model.ReloadDataAsync(cancellationToken), 
                Task.Delay(TimeSpan.FromMilliseconds(1300), timeProvider, cancellationToken));
            // The form description is refreshed only after both tasks complete, from whatever the
            // reload left on the model.
            Description = model.Description;
        }
    }

    protected override Task DeletingAsync(CancellationToken cancellationToken)
    {
        return transactionsModel.DeleteTransactionAsync(model.Id, cancellationToken);
    }

    protected override async Task SavingAsync(CancellationToken cancellationToken)
    {
        var transaction = PopulateTransaction(model.GetTransaction());
        await model.SaveAsync(transaction, cancellationToken);
    }
}
