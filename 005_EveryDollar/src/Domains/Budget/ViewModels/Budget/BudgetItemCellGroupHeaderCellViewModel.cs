/*
 * Supplies the header for one budget item group: its name, whether the header is shown and a
 * column caption that follows the current budget view state. The caption is set in the
 * constructor. It is recomputed on every change the shared view-state holder raises, whatever
 * property changed. Dispose removes that subscription.
 */
using System;
using System.Reactive.Subjects;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;

namespace EveryDollar.Domains.Budget.ViewModels.Budget
{
    public class BudgetItemCellGroupHeaderCellViewModel : ObservableObject, IBudgetItemGroupHeaderCellViewModel, IDisposable
    {
        /// <summary>
        /// Decides the Spent-state wording: income groups read "Received" instead of "Spent".
        /// </summary>
        private readonly bool isIncomeGroup;
        private readonly IBudgetViewStateViewModel budgetViewStateViewModel;
        private string viewStateLabel;

        public BudgetItemCellGroupHeaderCellViewModel(
            string groupName,
            bool isIncomeGroup,
            IBudgetViewStateViewModel budgetViewStateViewModel)
        {
            this.isIncomeGroup = isIncomeGroup;
            this.budgetViewStateViewModel = budgetViewStateViewModel;
            this.budgetViewStateViewModel.PropertyChanged += BudgetViewStateViewModelOnPropertyChanged;
            GroupName = groupName;
            SetViewStateLabel();
        }

        public string GroupName { get; }

        /// <summary>
        /// Only the two listed group names hide the header; every other name shows it.
        /// </summary>
        public bool IsHeaderVisible
        {
            get
            {
                return GroupName != "FreeUsers_AdGroup" &&
                       GroupName != "Guidance";
            }
        }

        public string ViewStateLabel
        {
            get => viewStateLabel;
            // SetProperty raises PropertyChanged only when the new caption differs from the stored
            // one.
            private set => SetProperty(ref viewStateLabel, value);
        }

        public void Dispose()
        {
            budgetViewStateViewModel.PropertyChanged -= BudgetViewStateViewModelOnPropertyChanged;

            GC.SuppressFinalize(this);
        }

        private void SetViewStateLabel()
        {
            // An unknown view state throws ArgumentOutOfRangeException, including when the
            // constructor calls this method.
            ViewStateLabel = budgetViewStateViewModel.BudgetViewState switch
            {
                BudgetViewState.Planned => "Planned",
                BudgetViewState.Spent => isIncomeGroup ? "Received" : "Spent",
                BudgetViewState.Remaining => "Remaining",
                    var unsupported => throw new ArgumentOutOfRangeException(
                        nameof(BudgetViewState),
                        budgetViewStateViewModel.BudgetViewState,
                        "The BudgetViewState provided is not supported.")
            };
        }

        private void BudgetViewStateViewModelOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SetViewStateLabel();
        }
    }
}
