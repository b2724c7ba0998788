/*
 * Adapts the shared budget item progress display to a snowball debt item. The image comes from the
 * debt type, and the color depends on whether a status is set. A DebtType change also re-announces
 * the image after the base handling.
 */
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemProgress
{
    public class SnowballDebtBudgetItemProgressViewModel : BudgetItemProgressViewModelBase
    {
        public SnowballDebtBudgetItemProgressViewModel(
            ISnowballDebtBudgetItemModel budgetItem) 
            : base(budgetItem)
        {
        }

        /// <summary>
        /// Any Status other than its type's default value shows blue; the default value shows gray.
        /// </summary>
        public override RdsColors ProgressColor =>
            BudgetItem.Status != default
                ? RdsColors.Blue
                : RdsColors.Gray;

        /// <summary>
        /// The cast relies on BudgetItem being the snowball debt item passed to the constructor.
        /// </summary>
        public override string ProgressImage =>
            ((ISnowballDebtBudgetItemModel)BudgetItem)
                .DebtType
                .ToDebtImage();

        protected override void BudgetItemPropertyChanged(string? propertyName)
        {
            base.BudgetItemPropertyChanged(propertyName);

            if (propertyName == nameof(ISnowballDebtBudgetItemModel.DebtType))
            {
                OnPropertyChanged(nameof(ProgressImage));
            }
        }
    }
}
