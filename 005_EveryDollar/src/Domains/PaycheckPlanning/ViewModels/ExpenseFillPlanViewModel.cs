/*
 * Wraps one expense fill plan for display, passing its item id, amount, label and available amount
 * straight through from the model. It adds a progress ratio scaled against a maximum supplied by
 * the creator, and switches guidance off for four guidance steps.
 */
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels
{
    public class ExpenseFillPlanViewModel :
        FillPlanViewModel
    {
        /// <summary>
        /// The scale for ProgressPercentage, fixed when the view model is created.
        /// </summary>
        private readonly decimal maximumAvailable;

        private readonly FillPlanModel fillPlanModel;

        public ExpenseFillPlanViewModel (FillPlanModel fillPlanModel, decimal maximumAvailable, IPaycheckPlanningGuidanceModel guidanceModel)
            : base(fillPlanModel, guidanceModel)
        {
            this.fillPlanModel = fillPlanModel;
            this.maximumAvailable = maximumAvailable;
        }

        public long BudgetItemId
        {
            get
            {
                return fillPlanModel.BudgetItemId;
            }
        }

        public decimal Amount
        {
            get
            {
                return fillPlanModel.Amount;
            }
        }

        public string Label
        {
            get
            {
                return fillPlanModel.BudgetItemLabel;
            }
        }

        /// <summary>
        /// Returns a fraction, not a percentage. For example, available 150 with a maximum of 600
        /// gives 0.25. A negative available amount gives a negative value, and an available amount
        /// above the maximum gives more than 1.
        /// </summary>
        public decimal ProgressPercentage
        {
            get
            {
                // A zero or negative maximum would divide by zero or flip the sign, so the ratio
                // falls back to 0.
                if (maximumAvailable <= 0.0m)
                {
                    return 0.0m;
                }

                return fillPlanModel.AvailableAmount / maximumAvailable;
            }
        }

        public decimal Available
        {
            get
            {
                return fillPlanModel.AvailableAmount;
            }
        }

        protected override bool GetGuidanceEnabled ()
        {
            // Guidance is off during the Good, Done, Expenses and PayThemselves steps and on for
            // every other step.
            switch (GuidanceModel.CurrentStep)
            {
            case GuidanceStep.Good:
            case GuidanceStep.Done:
            case GuidanceStep.Expenses:
            case GuidanceStep.PayThemselves:
            {
                return false;
            }

            default:
            {
                return true;
            }
            }
        }
    }
}
