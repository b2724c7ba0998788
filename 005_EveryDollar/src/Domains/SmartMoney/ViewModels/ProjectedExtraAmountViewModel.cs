/*
 * Shows the projected extra money from recommendations as whole-dollar currency text. The total is
 * the one-time margin of committed recommendations plus the monthly margin of committed or
 * completed ones. It is computed at construction and again when the model reports a change to
 * Recommendations, MonthlyMargin or OneTimeMargin. Dispose detaches the handler.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed class ProjectedExtraAmountViewModel : ObservableObject, IDisposable
{
    readonly IRecommendationsModel recommendations;

    string projectedExtraAmountText = string.Empty;

    public ProjectedExtraAmountViewModel(IRecommendationsModel recommendations)
    {
        this.recommendations = recommendations;
        Initialize();
        // The text is computed before subscribing, so it is valid even if no change is ever
        // raised.
        this.recommendations.PropertyChanged += OnRecommendationsPropertyChanged;
    }

    #region - Public properties -

    public string ProjectedExtraAmount
    {
        get => projectedExtraAmountText;
        private set => SetProperty(ref projectedExtraAmountText, value);
    }

    #endregion

    public void Dispose()
    {
        recommendations.PropertyChanged -= OnRecommendationsPropertyChanged;
    }

    void Initialize()
    {
        UpdateProjectedExtraText();
    }

    void OnRecommendationsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Changes to any other property name are ignored.
        if(e.PropertyName is nameof(IRecommendationsModel.Recommendations)
            or nameof(IRecommendationsModel.MonthlyMargin)
            or nameof(IRecommendationsModel.OneTimeMargin))
        {
            UpdateProjectedExtraText();
        }
    }

    void UpdateProjectedExtraText()
    {
        var oneTimeAmount = CommittedOneTimeAmount();
        var monthlyAmount = CommittedOrCompletedMonthlyAmount();

        // For example, a one-time amount of 300 plus a monthly amount of 150 gives 450.
        var totalAmount = oneTimeAmount + monthlyAmount;

        ProjectedExtraAmount = totalAmount.ToWholeDollarCurrencyString();
    }

    #region Helpers

    private decimal CommittedOneTimeAmount()
    {
        // Only Committed status counts here. Sum over nullable decimals skips null margins.
        return recommendations.Recommendations
            .Where(recommendation => recommendation.Status == RecommendationTaskStatus.Committed)
            .Sum(recommendation => recommendation.OneTimeMargin) ?? 0;
    }

    private decimal CommittedOrCompletedMonthlyAmount()
    {
        // Unlike the one-time amount, Completed recommendations also count toward the monthly
        // amount.
        return recommendations.Recommendations
            .Where(recommendation => recommendation.Status is RecommendationTaskStatus.Committed or RecommendationTaskStatus.Completed)
            .Sum(recommendation => recommendation.MonthlyMargin) ?? 0;
    }

    #endregion
}
