/*
 * Supplies the heading, body text and image for an outage display from the loading model's
 * OutageStatus. When the status changes, all three properties are announced as changed so bound
 * views re-read them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Loading.Models;

namespace EveryDollar.Loading.ViewModels;

public class OutageViewModel : ObservableObject
{
    private readonly ILoadingModel loadingModel;

    public OutageViewModel(ILoadingModel loadingModel)
    {
        this.loadingModel = loadingModel;
        this.loadingModel.PropertyChanged += (_, args) =>
        {
            if (args.PropertyName != nameof(loadingModel.OutageStatus)) return;
            
            OnPropertyChanged(nameof(HeadingText));
            OnPropertyChanged(nameof(SubText));
            OnPropertyChanged(nameof(ImageSource));
        };
    }
    
    private string ExpectedRestorationTime =>
        loadingModel.OutageStatus.RestorationTimeOfDay;
    
    /// <summary>
    /// An empty or whitespace-only restoration time counts as none. That selects the unplanned
    /// outage texts and the "outage" image.
    /// </summary>
    private bool HasExpectedRestorationTime =>
        !string.IsNullOrWhiteSpace(ExpectedRestorationTime);

    public string HeadingText => HasExpectedRestorationTime 
        ? "we meant for this to happen."
        : "we’re on it.";

    /// <summary>
    /// For example, a restoration time of "3:00 PM" gives "...will be back online at 3:00 PM CT, so
    /// check back then!"
    /// </summary>
    public string SubText => HasExpectedRestorationTime
        ? "We’re making some updates to the app. EveryDollar will be back online at " + $"{ExpectedRestorationTime} CT, so check back then!"
        : "Looks like EveryDollar is having an issue. We’re fixing it now, and the app will be back online soon!";
    
    public string ImageSource => HasExpectedRestorationTime 
        ? "planned_outage"
        : "outage";
}
