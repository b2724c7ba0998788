using EveryDollar.Domains.Budget;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

/// <summary>
/// A class used for representing the information needed for displaying what's needed from a budget item in paycheck planning
/// </summary>
public class FillPlanModel
{
    /// <summary>
    /// The fill rate uuid if it's been assigned
    /// </summary>
    public string FillRateId { get; set; }

    /// <summary>
    /// The fill schedule uuid if one has been chosen
    /// </summary>
    public string FillScheduleId { get; set; }

    /// <summary>
    /// The date for the current schedule entry
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>
    /// A list of dates to represent what due date falls in the current fill plan, this should be changed to just be a Date of the next time this is due since budget items can also cause there to need to be multiple groups
    /// </summary>
    [Obsolete("This should be handled by the BudgetItemModel")]
    public List<DateTime> Dates { get; set; }

    /// <summary>
    /// The amount needed to cover the fill schedule for the individual groups, the planned amount will determine how much of that we cover currently
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    /// The amount available when first calculating the fill plan
    /// </summary>
    public decimal AvailableAmount { get; set; }

    /// <summary>
    /// The amount planned by the user for this fill plan
    /// </summary>
    public decimal PlannedAmount { get; set; }

    /// <summary>
    /// The buffer amount that's applied first to the fill plan
    /// </summary>
    public decimal BufferAmount { get; set; }

    /// <summary>
    /// The id of the budget item as it exists in the database
    /// </summary>
    public long BudgetItemId { get; init; }

    /// <summary>
    /// The id of the budget the fill plan is for
    /// </summary>
    public string BudgetId { get; set; } = string.Empty;

    /// <summary>
    /// The item type used for differentiating normal budget items from those that are about debt repayment
    /// </summary>
    public BudgetItemType BudgetItemType { get; init; }

    /// <summary>
    /// The label for the budget item this fill plan belongs to
    /// </summary>
    public string BudgetItemLabel { get; set; } = string.Empty;

    /// <summary>
    /// Whether the fill plan is valid or not
    /// </summary>
    public bool IsValid { get; set; }
}
