/*
 * Supplies the fill plan screen header. It reads the setup and loading state from the shared plan
 * model and picks the title from a feature flag. It relays change notifications from both sources
 * under its own property names, so the view refreshes without polling. Dispose must be called to
 * detach those handlers.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels
{
    public class FillPlanHeaderViewModel :
        ObservableObject,
        IDisposable
    {
        private readonly IPlanModel planModel;

        private readonly IAppFeatures appFeatures;

        public FillPlanHeaderViewModel (IPlanModel planModel, IAppFeatures appFeatures)
        {
            this.planModel = planModel;
            this.appFeatures = appFeatures;
            // These subscriptions let the plan model and app features keep this object alive until
            // Dispose removes them.
            this.planModel.PropertyChanged += OnPlanModelPropertyChanged;
            this.appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
        }

        public bool IsPlanSetup
        {
            get
            {
                return planModel.IsPlanSetup;
            }
        }

        public bool IsLoading
        {
            get
            {
                return planModel.IsLoading;
            }
        }

        public string FillPlanHeader
        {
            get
            {
                if (!appFeatures.IsPaycheckPlanningEnabled)
                {
                    // The newline splits the title across two lines in the view.
                    return "Monthly\nCash Flow";
                }

                return "Paycheck\nPlanning";
            }
        }

        public void Dispose ()
        {
            planModel.PropertyChanged -= OnPlanModelPropertyChanged;
            appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;
        }

        /// <summary>
        /// Only the two relayed names are forwarded; all other plan model changes are ignored
        /// because nothing here depends on them.
        /// </summary>
        private void OnPlanModelPropertyChanged (object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsPlanSetup")
            {
                OnPropertyChanged("IsPlanSetup");
            } else if (e.PropertyName == "IsLoading")
            {
                OnPropertyChanged("IsLoading");
            }
        }

        private void OnAppFeaturesPropertyChanged (object? sender, PropertyChangedEventArgs e)
        {
            // The flag changes the header text, so the computed FillPlanHeader property is
            // announced rather than the flag's own name.
            if (e.PropertyName == "IsPaycheckPlanningEnabled")
            {
                OnPropertyChanged("FillPlanHeader");
            }
        }
    }
}
