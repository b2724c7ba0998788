/*
 * Snowball debt items show the absolute summed allocations as "paid of" against the model's
 * Balance, always in green. The balance shows only for budgets in the current month or later.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;


namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public class SnowballDebtBudgetItemTitleViewModel : BudgetItemTitleViewModelBase
{
    /// <summary>
    /// A supplied date fixes the comparison. Without one, DateTime.Today is read each time
    /// ShouldShowBalance is evaluated.
    /// </summary>
    private readonly Func<DateTime> todayProvider;

    public SnowballDebtBudgetItemTitleViewModel(
        ISnowballDebtBudgetItemModel budgetItem,
        INavigationService navigationService,
        ILocalDataService localDataService,
        DateTime? today = null)
        : base(budgetItem, navigationService, localDataService)
    {
        this.todayProvider = () => today ?? DateTime.Today;
    }

    public override decimal DisplayTrackedAmount => Math.Abs(this.BudgetItem.AllocationAmountSummed);

    /// <summary>
    /// The cast holds because the constructor accepts only ISnowballDebtBudgetItemModel.
    /// </summary>
    public override decimal DisplayHeaderAmount => ((ISnowballDebtBudgetItemModel)this.BudgetItem).Balance;

    public override string ProgressDescription => " paid of ";

    public override string DisplayHeaderLabel => "Balance";

    /// <summary>
    /// Today is reduced to the start of its month, so a BudgetMonth in the current month or later
    /// shows the balance and earlier months hide it. No change notice is raised for this value.
    /// </summary>
    public override bool ShouldShowBalance => this.BudgetItem.BudgetMonth >=
        Dates.GetStartOfMonth(this.todayProvider.Invoke());

    public override RdsColors TrackedAmountColor => RdsColors.Green400;
    
    /// <summary>
    /// AllocationAmountSummed and Balance are not in the base table, so their display notices are
    /// raised here.
    /// </summary>
    protected override void BudgetItemPropertyChanged(string propertyName)
    {
        base.BudgetItemPropertyChanged(propertyName);

        Action? action = propertyName switch
        {
            nameof(this.BudgetItem.AllocationAmountSummed) => () => this.OnPropertyChanged(nameof(DisplayTrackedAmount)),
            nameof(ISnowballDebtBudgetItemModel.Balance) =>
                () => this.OnPropertyChanged(nameof(DisplayHeaderAmount)),
            _ => null
        };

        action?.Invoke();
    }
}
