/*
 * A marker interface: an emergency fund is a kind of sinking fund budget item.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IEmergencyFundBudgetItemModel : ISinkingFundBudgetItemModel
{
}
