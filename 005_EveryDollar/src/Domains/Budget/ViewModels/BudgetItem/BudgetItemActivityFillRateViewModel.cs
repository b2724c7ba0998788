/*
 * Shows one scheduled fill of a budget item as an activity row whose values depend on how far the
 * fill date lies from today. Today is read again on each access, unless a fixed date was passed
 * in. Before the fill date, the row shows an amount of 0 and a "+$X in N days" description. From
 * the fill date on, it shows the absolute fill amount and an empty description.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem
{
    public class BudgetItemActivityFillRateViewModel : ActivityViewModelBase
    {
        private FillRate fillRate;
        private string label;
        private readonly Func<DateTime> todayProvider;

        public BudgetItemActivityFillRateViewModel(
            FillRate fillRate,
            string label,
            DateTime? today = null
        )
        {
            this.fillRate = fillRate;
            this.label = label;
            // The lambda is evaluated on every read, so when no date is given each property sees
            // the current DateTime.Today.
            this.todayProvider = () => today ?? DateTime.Today;
        }

        /// <summary>
        /// TimeSpan.Days drops the fraction, so a fill date 0.9 days ahead gives 0 and does not
        /// count as after today.
        /// </summary>
        public bool IsAfterCurrentDate => this.fillRate.Date.Subtract(todayProvider()).Days > 0;

        public string LabelDescription
        {
            get
            {
                // For example, with a fill date 3 days ahead this gives "+$50.00 in 3 days" for an
                // amount of -50, using the current culture's currency format.
                var daysAway = this.fillRate.Date.Subtract(todayProvider()).Days;
                if (daysAway == 1)
                {
                    return $"+{Math.Abs(this.fillRate.Amount):C} in 1 day";
                }

                if (daysAway > 0)
                {
                    return $"+{Math.Abs(this.fillRate.Amount):C} in {daysAway} days";
                }

                return string.Empty;
            }
        }

        public override DateTime Date => fillRate.Date;

        public override string Label => label;

        /// <summary>
        /// A future fill contributes nothing yet; once reached, the sign is dropped, so -50 shows
        /// as 50.
        /// </summary>
        public override decimal Amount => IsAfterCurrentDate ? 0 : Math.Abs(fillRate.Amount);

        public override int Order => 1;

        /// <summary>
        /// A positive fill amount is gray; otherwise, future fills are Apple and reached ones are
        /// Cinnabar.
        /// </summary>
        public override Color AmountColor =>
            this.fillRate.Amount > 0
                ? RdsColors.Gray10.ToColor()
                : this.IsAfterCurrentDate
                    ? RdsColors.Apple.ToColor()
                    : RdsColors.Cinnabar.ToColor();
    }
}
