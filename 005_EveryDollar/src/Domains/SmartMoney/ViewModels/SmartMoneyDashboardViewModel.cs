/*
 * Exposes committed and completed recommendations as one list ordered by status. The list is built
 * at construction and rebuilt whenever the model reports a change to its Recommendations property.
 * Dispose detaches the handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed class SmartMoneyDashboardViewModel : ObservableObject, IDisposable
{
    readonly IRecommendationsModel recommendationsModel;

    List<IRecommendationModel> committedAndCompletedRecommendations = new();

    public SmartMoneyDashboardViewModel(IRecommendationsModel recommendationsModel)
    {
        this.recommendationsModel = recommendationsModel;
        Initialize();
        // The list is built before subscribing, so it is populated from the start.
        this.recommendationsModel.PropertyChanged += OnRecommendationsModelPropertyChanged;
    }

    #region - Public properties -

    public List<IRecommendationModel> CommittedAndCompletedRecommendations
    {
        get => committedAndCompletedRecommendations;
        private set => SetProperty(ref committedAndCompletedRecommendations, value);
    }

    #endregion

    public void Dispose()
    {
        recommendationsModel.PropertyChanged -= OnRecommendationsModelPropertyChanged;
    }

    void Initialize()
    {
        UpdateRecommendations();
    }

    void UpdateRecommendations()
    {
        // OrderBy follows the enum's underlying values, which decide whether committed or
        // completed items come first. The sort is stable, so items with the same status keep their
        // source order. A new list is assigned each time, which raises the property change.
        CommittedAndCompletedRecommendations = recommendationsModel.Recommendations
            .Where(r => r.Status is RecommendationTaskStatus.Committed or RecommendationTaskStatus.Completed)
            .OrderBy(r => r.Status)
            .ToList();
    }

    void OnRecommendationsModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only this property name triggers a rebuild; margin changes leave the list as it is.
        if (e.PropertyName == nameof(IRecommendationsModel.Recommendations))
        {
            UpdateRecommendations();
        }
    }
}
