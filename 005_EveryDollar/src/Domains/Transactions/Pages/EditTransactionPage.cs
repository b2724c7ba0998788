namespace EveryDollar.Domains.Transactions.Pages
{
    [QueryProperty(nameof(CreateTransaction), nameof(CreateTransaction))]
    [QueryProperty(nameof(BudgetItemId), nameof(BudgetItemId))]
    [QueryProperty(nameof(SelectedIds), nameof(SelectedIds))]
    [QueryProperty(nameof(TransactionId), nameof(TransactionId))]
    public partial class EditTransactionPage : ContentPage
    {
    }
}
