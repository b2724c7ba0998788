/*
 * Holds one budget group's row on the dashboard summary: its name, total, share of the whole, text
 * color and whether it is the final row. Name, automation ids and color are fixed at construction,
 * while total, percentage and last-item flag are generated observable properties that notify
 * bindings when they change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components
{
    public partial class BudgetGroupSummary : ObservableObject
    {
        public BudgetGroupSummary(string groupName, decimal groupTotal, decimal percentageOfTotal, Color textColor, bool isLastItem)
        {
            GroupName = groupName;
            // For a group named "Food", the ids become "FoodAmount" and "FoodPercentage".
            GroupAmountAutomationId = groupName + "Amount";
            GroupPercentageAutomationId = groupName + "Percentage";
            // Assigning the backing fields directly sets the initial values without raising change
            // notifications.
            _groupTotal = groupTotal;
            _percentageOfTotal = percentageOfTotal;
            TextColor = textColor;
            _isLastItem = isLastItem;
        }

        public string GroupName { get; }
        public string GroupAmountAutomationId { get; }
        public string GroupPercentageAutomationId { get; }

        public Color TextColor { get; }

        [ObservableProperty]
        private decimal _groupTotal;

        [ObservableProperty]
        private decimal _percentageOfTotal;

        [ObservableProperty]
        private bool _isLastItem;
    }
}
