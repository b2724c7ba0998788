/*
 * A selectable row in the budget item picker. It takes a snapshot of a budget item's label, group,
 * remaining amount, ordering and type, and only IsSelected changes after that. The public
 * constructor builds a row from a model. The protected one copies an existing row and reuses its
 * tap command, so that a derived row can stand for the same item. The type is worked out once from
 * the model's interfaces.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems
{
    public class SelectBudgetItemCellViewModel : ObservableObject, IBudgetItemCellViewModel
    {
        private bool isSelected;

        public SelectBudgetItemCellViewModel(IBudgetItemModel budgetItem)
        {
            GroupName = budgetItem.GroupName;
            Id = budgetItem.Id;
            Label = budgetItem.Label;
            RemainingAmount = budgetItem.RemainingAmount;
            // A negative remaining amount is Cinnabar; zero and above is ApplePay.
            RemainingAmountColor = budgetItem.RemainingAmount < 0 ? RdsColors.Cinnabar : RdsColors.ApplePay;
            RemainingAmountProgress = budgetItem.RemainingAmountProgress;
            // The command toggles this instance, so a copy that reuses it toggles the row it was
            // copied from.
            TappedCommand = new RelayCommand(() => IsSelected = !IsSelected);
            SortOrder = budgetItem.SortOrder;
            GroupOrder = budgetItem.GroupOrder;
            Type = DetermineType(budgetItem);
        }

        protected SelectBudgetItemCellViewModel(SelectBudgetItemCellViewModel viewModel)
        {
            GroupName = viewModel.GroupName;
            Id = viewModel.Id;
            Label = viewModel.Label;
            // Shared with the source row, so tapping the copy flips the source's IsSelected.
            TappedCommand = viewModel.TappedCommand;
            RemainingAmount = viewModel.RemainingAmount;
            RemainingAmountColor = viewModel.RemainingAmountColor;
            RemainingAmountProgress = viewModel.RemainingAmountProgress;
            Type = viewModel.Type;
        }

        public string Id { get; }

        public virtual bool IsSelected
        {
            get => isSelected;
            // SetProperty raises PropertyChanged only on a real change, and the parent list
            // listens for this notice to apply single selection.
            set => SetProperty(ref isSelected, value);
        }

        public virtual string GroupName { get; }

        public ICommand TappedCommand { get; }

        public string Label { get; }

        public decimal RemainingAmount { get; }

        public RdsColors RemainingAmountColor { get; }

        public double RemainingAmountProgress { get; }

        public BudgetItemType Type { get; }

        public int SortOrder { get; }

        public int GroupOrder { get; }

        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first matching interface wins, so a model that is both debt and expense counts as
        /// Debt, and one that matches none counts as Expense.
        /// </summary>
        private static BudgetItemType DetermineType(IBudgetItemModel budgetItem)
        {
            return budgetItem switch
            {
                IDebtBudgetItemModel => BudgetItemType.Debt,
                IExpenseBudgetItemModel => BudgetItemType.Expense,
                IIncomeBudgetItemModel => BudgetItemType.Income,
                ISinkingFundBudgetItemModel => BudgetItemType.SinkingFund,
                _ => BudgetItemType.Expense
            };
        }
    }
}
