/*
 * Edits an existing snowball debt, seeding the form fields from the item and saving the changes
 * back through that item. On save, the debt fields and, if it changed, the label are written as
 * two separate calls that run together.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class EditBudgetItemSnowballDebtViewModel : BudgetItemSnowballDebtViewModelBase
{
    private readonly ISnowballDebtBudgetItemModel budgetItem;

    public EditBudgetItemSnowballDebtViewModel(ISnowballDebtBudgetItemModel budgetItem)
    {
        this.budgetItem = budgetItem;
        DebtType = budgetItem.DebtType;
        Label = budgetItem.Label;
        MinimumPayment = budgetItem.MinimumPayment;
        Balance = budgetItem.Balance;
        OriginalBalance = budgetItem.OriginalBalance;
        InterestRate = budgetItem.InterestRate;
    }

    public override bool IsCreatingDebt => false;
    public override bool IsOutdatedBalance => budgetItem.IsOutdatedBalance;
    /// <summary>
    /// Computed from the saved item and not the form, so an original balance of 1000 and a balance
    /// of 400 give 600.
    /// </summary>
    public override decimal TotalPaidOff => budgetItem.OriginalBalance - budgetItem.Balance;

    public override async Task SaveSnowballDebtAsync(CancellationToken cancellationToken)
    {
        // Nothing is saved while any field has a validation error.
        if (HasErrors)
        {
            return;
        }

        // Applies the same balance and minimum-payment adjustments as creation before saving.
        var debt = new SnowballDebtBudgetItem(budgetItem)
        {
            Label = Label,
            Balance = Balance ?? 0,
            OriginalBalance = Balance > 0 && Balance < OriginalBalance ? OriginalBalance ?? 0 : Balance ?? 0,
            MinimumPayment = MinimumPayment is { } payment && payment > 0 && payment < 1 ? 1 : MinimumPayment ?? 0,
            InterestRate = InterestRate ?? 0,
            DebtType = DebtType,
        };

        IsLoading = true;
        try
        {
            List<Task> tasks = [budgetItem.SaveDebtAsync(debt, CancellationToken.None)];
            // The label is written only if the edited value differs from the stored one.
            if (Label != budgetItem.Label)
            {
                tasks.Add(budgetItem.SaveLabelAsync(Label, CancellationToken.None));
            }

            await Task.WhenAll(tasks);
        }
        finally
        {
            // Clears the loading flag even if either save throws.
            IsLoading = false;
        }
    }
}
