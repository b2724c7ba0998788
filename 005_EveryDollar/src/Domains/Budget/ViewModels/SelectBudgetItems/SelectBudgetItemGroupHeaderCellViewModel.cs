/*
 * Header for a group in the budget item picker, with a fixed "Remaining" column label and no other
 * state.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget;
using System;

namespace EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems
{
    public class SelectBudgetItemGroupHeaderCellViewModel : IBudgetItemGroupHeaderCellViewModel
    {
        public SelectBudgetItemGroupHeaderCellViewModel(string groupName)
        {
            GroupName = groupName;
        }

        public string ViewStateLabel => "Remaining";

        public string GroupName { get; }

        /// <summary>
        /// The header is hidden for exactly these two group names and shown for all others.
        /// </summary>
        public bool IsHeaderVisible => GroupName is not "FreeUsers_AdGroup" and not "Guidance";

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
