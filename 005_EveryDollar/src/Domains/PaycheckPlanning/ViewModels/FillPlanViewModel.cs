using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels;

/// <summary>
/// A row of the paycheck plan: its date and, while guidance runs, whether the current step
/// leaves the row enabled (each row kind says which steps do).
/// </summary>
public abstract class FillPlanViewModel : ObservableObject
{
    private readonly FillPlanModel fillPlanModel;

    protected FillPlanViewModel(FillPlanModel fillPlanModel, IPaycheckPlanningGuidanceModel guidanceModel)
    {
        this.fillPlanModel = fillPlanModel;
        GuidanceModel = guidanceModel;
        GuidanceModel.PropertyChanged += (_, _) => OnPropertyChanged(nameof(IsRowEnabled));
    }

    protected IPaycheckPlanningGuidanceModel GuidanceModel { get; }

    public DateTime Date => fillPlanModel.Date;

    public bool IsRowEnabled => !GuidanceModel.IsGuidanceActive || GetGuidanceEnabled();

    /// <summary>
    /// Which of the item's funding dates this row is, e.g. "2 of 3".
    /// </summary>
    public string SelectedDatesOccurrence => fillPlanModel.Dates is { Count: > 1 } dates
        ? $"{dates.IndexOf(fillPlanModel.Date) + 1} of {dates.Count}"
        : string.Empty;

    protected abstract bool GetGuidanceEnabled();
}
