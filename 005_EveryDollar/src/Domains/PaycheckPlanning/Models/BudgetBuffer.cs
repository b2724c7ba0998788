namespace EveryDollar.Domains.PaycheckPlanning.Models;
    /// <summary>
    /// A class to hold information for a budget's starting buffer amount for paycheck planning
    /// </summary>
    public class BudgetBuffer
    {
        /// <summary>
        /// The buffer amount used in paycheck planning calculations
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// The id of the budget this buffer is set for
        /// </summary>
        public string BudgetId { get; set; }


        /// <summary>
        /// Initializes a new instance of the BudgetBuffer class.
        /// </summary>
        /// <param name="amount">The buffer amount used in paycheck planning calculations</param>
        /// <param name="budgetId">The id of the budget this buffer is set for</param>
        public BudgetBuffer(decimal amount, string budgetId)
        {
            // No validation here, so any decimal amount, including zero or negative, is stored as
            // given.
            Amount = amount;
            // The budget id is stored as given and may be null; nothing here ties it to a loaded
            // budget.
            BudgetId = budgetId;
        }
    }
