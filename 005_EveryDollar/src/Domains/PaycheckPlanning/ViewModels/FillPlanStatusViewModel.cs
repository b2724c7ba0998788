/*
 * Reports whether any fill plan in the shared plan model has gone negative. The answer is computed
 * lazily on first read and cached. The cache is cleared and a change is announced each time the
 * plan model reports a completed load, so bindings read a fresh value.
 */
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels
{
    public class FillPlanStatusViewModel :
        ObservableObject,
        IDisposable
    {
        private readonly IPlanModel planModel;

        /// <summary>
        /// Null means not yet computed, or invalidated by a reload.
        /// </summary>
        private bool? isAtRisk;

        public FillPlanStatusViewModel (IPlanModel planModel)
        {
            this.planModel = planModel;
            isAtRisk = default(bool?);
            this.planModel.PropertyChanged += OnPlanModelPropertyChanged;
        }

        /// <summary>
        /// Never actually returns null, because a missing cache entry is filled by CalculateRisk
        /// before returning.
        /// </summary>
        public bool? IsAtRisk
        {
            get
            {
                bool valueOrDefault = isAtRisk.GetValueOrDefault();
                bool? result;
                if (!isAtRisk.HasValue)
                {
                    valueOrDefault = CalculateRisk();
                    isAtRisk = valueOrDefault;
                    result = valueOrDefault;
                } else
                {
                    result = valueOrDefault;
                }

                return result;
            }
        }

        public void Dispose ()
        {
            planModel.PropertyChanged -= OnPlanModelPropertyChanged;
        }

        private void OnPlanModelPropertyChanged (object? sender, PropertyChangedEventArgs e)
        {
            // A finished load may have changed every plan's amounts, so the cached answer is
            // dropped and recalculated on the next read.
            if (e.PropertyName == "LoadCompleteDateTime")
            {
                isAtRisk = default(bool?);
                OnPropertyChanged("IsAtRisk");
            }
        }

        private bool CalculateRisk ()
        {
            // The empty check also keeps Min from throwing on an empty sequence. A plan that is
            // not set up never counts as at risk.
            if (planModel.FillPlans.Count == 0 || !planModel.IsPlanSetup)
            {
                return false;
            }

#pragma warning disable CS8620
            // True when the smallest available amount is below zero. For example, amounts 50, 20
            // and -10 give a minimum of -10, so the result is true.
            return planModel.FillPlans.Min((FillPlanModel fillPlan) => fillPlan.AvailableAmount) < 0.0m;
#pragma warning restore CS8620
        }
    }
}
