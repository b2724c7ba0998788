/*
 * Drives the budget screen header: it shows one total (planned income, spent or remaining) in
 * whole-dollar or full currency format, a progress ratio against planned income, that ratio's
 * color and a caption. It listens to four sources: the budgets collection, the app features, the
 * view-state holder and the currently selected budget. One shared handler looks up each changed
 * property name in a map and raises the matching derived notifications. When the selected budget
 * changes, the old budget's subscription is dropped and the new one is attached. Dispose detaches
 * from all four sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.Budget
{
    public class BudgetHeaderViewModel: ObservableObject, IDisposable
    {
        /// <summary>
        /// Each caption has a single-line and a line-broken variant; ViewStateText picks the broken
        /// one when the paycheck planning header feature is on.
        /// </summary>
        private const string PlannedText = "Planned Income";
        private const string PlannedTextWrapped = "Planned\nIncome";
        private const string SpentText = "Spent So Far";
        private const string SpentTextWrapped = "Spent\nSo Far";
        private const string RemainingText = "Remaining to Spend";
        private const string RemainingTextWrapped = "Remaining\nto Spend";
        
        private readonly IBudgetsModel budgetsModel;
        private readonly IAppFeatures appFeatures;
        private readonly IBudgetViewStateViewModel budgetViewStateViewModel;
        /// <summary>
        /// Maps a raised property name to the notification work it triggers. Lookup is by name
        /// only, so the sender does not matter.
        /// </summary>
        private readonly Dictionary<string, Action> propertyChangeActions;

        /// <summary>
        /// Holds the selected budget this instance is currently subscribed to. Only
        /// SetupBudgetModel replaces it.
        /// </summary>
        private IBudgetModel budgetModel;

        public BudgetHeaderViewModel(
            IBudgetsModel budgetsModel,
            IAppFeatures appFeatures,
            IBudgetViewStateViewModel budgetViewStateViewModel)
        {
            this.budgetsModel = budgetsModel;
            this.budgetsModel.PropertyChanged += OnDependencyPropertyChanged;

            this.appFeatures = appFeatures;
            this.appFeatures.PropertyChanged += OnDependencyPropertyChanged;
            this.budgetViewStateViewModel = budgetViewStateViewModel;
            this.budgetViewStateViewModel.PropertyChanged += OnDependencyPropertyChanged;

            // The map is built before SetupBudgetModel, because that call subscribes to the budget
            // and the shared handler needs the map to dispatch its events.
            propertyChangeActions = CreatePropertyActions();

            // Takes the initial selected budget and announces all derived values once.
            SetupBudgetModel();
        }

        public string TotalAmountFormatted
        {
            get
            {
                // TotalSpent is made positive with Math.Abs, so -250.00 shows as 250.00. Any view
                // state other than the three listed throws ArgumentOutOfRangeException.
                var amount = budgetViewStateViewModel.BudgetViewState switch
                {
                    BudgetViewState.Planned => budgetModel.TotalPlannedIncome,
                    BudgetViewState.Spent => Math.Abs(budgetModel.TotalSpent),
                    BudgetViewState.Remaining => budgetModel.TotalRemainingToSpend,
                    var unsupported => throw new ArgumentOutOfRangeException(
                        nameof(BudgetViewState),
                        budgetViewStateViewModel.BudgetViewState,
                        $"The BudgetViewState encountered in {nameof(TotalAmountFormatted)} property is not supported.")
                };

                // Only the formatting depends on the feature flag, which is why
                // IsWholeNumbersEnabled changes are mapped to NotifyTotalValueChanged.
                return appFeatures.IsWholeNumbersEnabled ?
                    amount.ToWholeDollarCurrencyString() : amount.ToCurrencyString();
            }
        }

        public double BudgetHeaderAmountProgress
        {
            get
            {
                var plannedIncome = budgetModel.TotalPlannedIncome;
                var spentSoFar = Math.Abs(budgetModel.TotalSpent);

                // Planned and Spent both show spent over planned income, and Remaining shows
                // remaining over planned income. For example, with 4000 planned and TotalSpent
                // -1000, the result is 0.25. With 3000 remaining, the result is 0.75. Zero planned
                // income returns 0, because decimal division by zero would throw.
                return budgetViewStateViewModel.BudgetViewState switch
                {
                    BudgetViewState.Planned => plannedIncome == decimal.Zero 
                        ? 0 
                        : (double)(spentSoFar / plannedIncome),
                    BudgetViewState.Spent => plannedIncome == decimal.Zero 
                        ? 0 
                        : (double)(spentSoFar / plannedIncome),
                    BudgetViewState.Remaining => plannedIncome == decimal.Zero 
                        ? 0 
                        : (double)(budgetModel.TotalRemainingToSpend / plannedIncome),
                    var unsupported => throw new ArgumentOutOfRangeException(
                        nameof(BudgetViewState),
                        budgetViewStateViewModel.BudgetViewState,
                        $"The BudgetViewState encountered in {nameof(BudgetHeaderAmountProgress)} property is not supported.")
                };
            }
        }

        /// <summary>
        /// Any positive ratio is blue. Zero income gives 0, so the bar is gray, and a negative
        /// remaining amount is gray too.
        /// </summary>
        public RdsColors BudgetHeaderAmountProgressColor =>
            BudgetHeaderAmountProgress > 0 ? RdsColors.Blue : RdsColors.Gray;

        public string ViewStateText
        {
            get
            {
                var useWrappedText = appFeatures.IsPaycheckPlanningHeaderEnabled;

                return budgetViewStateViewModel.BudgetViewState switch
                {
                    BudgetViewState.Planned =>
                        useWrappedText ? PlannedTextWrapped : PlannedText,
                    BudgetViewState.Spent =>
                        useWrappedText ? SpentTextWrapped : SpentText,
                    BudgetViewState.Remaining =>
                        useWrappedText ? RemainingTextWrapped : RemainingText,
                    var unsupported =>throw new ArgumentOutOfRangeException(
                        nameof(BudgetViewState),
                        budgetViewStateViewModel.BudgetViewState,
                        $"The BudgetViewState encountered in {nameof(ViewStateText)} property is not supported.")
    };
}
        }

        /// <summary>
        /// Forwarded from the selected budget; the IsLoaded entry in the map re-raises it when the
        /// budget reports a change.
        /// </summary>
        public bool IsLoaded => budgetModel.IsLoaded;  

        /// <summary>
        /// Unsubscribes from every source, so they no longer call back into this instance after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            budgetsModel.PropertyChanged -= OnDependencyPropertyChanged;
            appFeatures.PropertyChanged -= OnDependencyPropertyChanged;
            budgetViewStateViewModel.PropertyChanged -= OnDependencyPropertyChanged;
            
            // The null check covers disposal when no budget was ever attached.
            if (budgetModel != null) 
            {
                budgetModel.PropertyChanged -= OnDependencyPropertyChanged;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Swaps the subscribed budget for budgetsModel.SelectedBudget and announces everything
        /// derived from it.
        /// </summary>
        private void SetupBudgetModel()
        {
            // The old budget must be detached first; otherwise its later changes would still
            // refresh this header.
            if (budgetModel != null)
            {
                budgetModel.PropertyChanged -= OnDependencyPropertyChanged;
            }
            budgetModel = budgetsModel.SelectedBudget;
            // SelectedBudget must be non-null here, or the subscription throws a
            // NullReferenceException.
            budgetModel.PropertyChanged += OnDependencyPropertyChanged;
            
            // IsLoaded and the totals are re-announced when the selected budget changes.
            OnPropertyChanged(nameof(IsLoaded));
            NotifyTotalValueChanged();
        }

        /// <summary>
        /// Names absent from the map are ignored. A null name, which signals that all properties
        /// changed, is also ignored.
        /// </summary>
        private void OnDependencyPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != null &&
                propertyChangeActions.TryGetValue(e.PropertyName, out var action))
            {
                action();
            }
        }
        
        /// <summary>
        /// All four depend on the view state, the totals or the feature flags, so they are raised
        /// together whenever any of these changes.
        /// </summary>
        private void NotifyTotalValueChanged()
        {
            OnPropertyChanged(nameof(TotalAmountFormatted));
            OnPropertyChanged(nameof(BudgetHeaderAmountProgress));
            OnPropertyChanged(nameof(BudgetHeaderAmountProgressColor));
            OnPropertyChanged(nameof(ViewStateText));
        }

        /// <summary>
        /// Totals, feature flags and view state refresh the derived values. IsLoaded is forwarded
        /// alone, and SelectedBudget triggers a full resubscription.
        /// </summary>
        private Dictionary<string, Action> CreatePropertyActions() => new()
        {
            { nameof(IBudgetModel.TotalPlannedIncome), NotifyTotalValueChanged },
            { nameof(IBudgetModel.TotalSpent), NotifyTotalValueChanged },
            { nameof(IBudgetModel.TotalLeftToBudget), NotifyTotalValueChanged },
            { nameof(IBudgetModel.IsLoaded), () => OnPropertyChanged(nameof(IsLoaded)) },
            { nameof(IAppFeatures.IsWholeNumbersEnabled), NotifyTotalValueChanged },
            { nameof(IAppFeatures.IsPaycheckPlanningHeaderEnabled), NotifyTotalValueChanged },
            { nameof(IBudgetsModel.SelectedBudget), SetupBudgetModel },
            { nameof(IBudgetViewStateViewModel.BudgetViewState), NotifyTotalValueChanged }
        };
    }
}
