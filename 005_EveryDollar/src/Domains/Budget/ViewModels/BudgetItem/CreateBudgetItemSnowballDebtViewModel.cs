/*
 * Builds a new snowball debt from the form values inherited from the base view model and passes it
 * to the budget model to create. The constructor validates the label, minimum payment and original
 * balance up front so that errors show before the user edits anything.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class CreateBudgetItemSnowballDebtViewModel : BudgetItemSnowballDebtViewModelBase
{
    private readonly IBudgetModel budget;

    public CreateBudgetItemSnowballDebtViewModel(IBudgetModel budget)
    {
        this.budget = budget;
        ValidateProperty(Label, nameof(Label));
        ValidateProperty(MinimumPayment, nameof(MinimumPayment));
        ValidateProperty(OriginalBalance, nameof(OriginalBalance));
    }

    public override bool IsCreatingDebt => true;

    public override async Task SaveSnowballDebtAsync(CancellationToken cancellationToken)
    {
        try
        {
            // If a positive Balance is below OriginalBalance, OriginalBalance is kept; otherwise
            // it falls back to Balance. For example, 400 against 1000 keeps 1000, 1200 against
            // 1000 gives 1200, and a null Balance gives 0. A minimum payment between 0 and 1, such
            // as 0.50, is raised to 1.
            var debt = new SnowballDebtBudgetItem()
            {
                Label = Label,
                Balance = Balance ?? 0,
                OriginalBalance = Balance > 0 && Balance < OriginalBalance ? OriginalBalance ?? 0 : Balance ?? 0,
                MinimumPayment = MinimumPayment is { } payment && payment > 0 && payment < 1 ? 1 : MinimumPayment ?? 0,
                InterestRate = InterestRate ?? 0,
                DebtType = DebtType,
            };

            IsLoading = true;
            await budget.CreateSnowballDebtAsync(debt, cancellationToken);
        }
        finally
        {
            // Runs even when the create call throws, so the loading flag never stays set.
            IsLoading = false;
        }
    }
}
