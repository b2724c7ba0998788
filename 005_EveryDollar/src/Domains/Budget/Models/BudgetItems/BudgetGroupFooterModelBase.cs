/*
 * Base for a budget group's footer row: it keeps the group's contract and positions, and hands
 * item creation for that group to a delegate.
 */
using EveryDollar.Common;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public abstract class BudgetGroupFooterModelBase : ICreateBudgetItemModel, IBudgetGroupItemModel
{
    private BudgetGroupContract groupContract;

    protected BudgetGroupFooterModelBase(BudgetGroupContract contract, int position, int groupPosition)
    {
        groupContract = contract;
        Id = contract.Id.ToString();
        GroupName = contract.Label;
        SortOrder = position;
        GroupOrder = groupPosition;
    }

    public abstract BudgetItemType Type { get; }
    public string Id { get; }
    public string GroupName { get; }
    public int SortOrder { get; set; }
    public int GroupOrder { get; }
    public BudgetItemCreatorTask BudgetItemCreatorTask { get; set; }

    /// <summary>
    /// BudgetItemCreatorTask is assigned from outside after construction, so it must be set before
    /// this is called; the stored group contract is passed as the first argument.
    /// </summary>
    public Task CreateBudgetItemAsync(string label, decimal amount, CancellationToken cancellationToken) =>
        BudgetItemCreatorTask(groupContract, label, amount, cancellationToken);
}
