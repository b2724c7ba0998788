/*
 * Builds the debt scoreboard from three models. The debt-free month and the empty-snowball flag
 * come from the committed snowball, and the counts and monthly margin come from the
 * recommendations list. LoadDataAsync only loads the models, running all four loads together.
 * UpdateProperties must run afterwards to read them, and RefreshModelDataAndPropertiesAsync does
 * these two steps in that order. Each displayed value is compared against a private cached copy,
 * and the property and its cache are always set together.
 */
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

/// <inheritdoc cref="IDebtScoreboardComponentViewModel" />
[SuppressMessage("Performance", "S3604:Member initializer values should not be redundant",
    Justification = "Redundant values set to be caught by shimmering logic.")]
public sealed class DebtScoreboardComponentViewModel : BaseLoadingViewModel, IDebtScoreboardComponentViewModel
{
    private readonly IIntakeSurveyModel intakeSurveyModel;

    private readonly IRecommendationsModel recommendationsModel;

    private readonly ISimulationsModel simulationsModel;

    private bool isEmptyDebtSnowball = false;

    /// <summary>
    /// The cached copies start at the same values as the displayed fields, so the first update
    /// counts as a change only when a computed value differs from these defaults.
    /// </summary>
    private bool cachedIsEmptyDebtSnowball = false;

    private string marginThisMonthText = "0";

    private string debtFreeDateText = string.Empty;

    private string completedRecommendationsText = "0";

    private string committedRecommendationsText = "0";

    private string cachedMarginThisMonthText = "0";

    private string cachedDebtFreeDateText = string.Empty;

    private string cachedCompletedRecommendationsText = "0";

    private string cachedCommittedRecommendationsText = "0";

    /// <summary>
    ///     Initializes a new instance of the <see cref="DebtScoreboardComponentViewModel" /> class.
    /// </summary>
    /// <param name="intakeSurveyModel">The model for intake surveys.</param>
    /// <param name="recommendationsModel">The model for recommendations.</param>
    /// <param name="simulationsModel">The model for simulations.</param>
    public DebtScoreboardComponentViewModel(
        IIntakeSurveyModel intakeSurveyModel,
        IRecommendationsModel recommendationsModel,
        ISimulationsModel simulationsModel)
    {
        this.intakeSurveyModel = intakeSurveyModel;
        this.recommendationsModel = recommendationsModel;
        this.simulationsModel = simulationsModel;

        // The call is not awaited, so the constructor returns without waiting on it.
        InitializeAsync();
    }

    /// <inheritdoc />
    public bool IsEmptyDebtSnowball
    {
        get => isEmptyDebtSnowball;
        private set => SetProperty(ref isEmptyDebtSnowball, value);
    }

    /// <inheritdoc />
    public string MarginThisMonthText
    {
        get => marginThisMonthText;
        private set => SetProperty(ref marginThisMonthText, value);
    }

    /// <inheritdoc />
    public string DebtFreeDateText
    {
        get => debtFreeDateText;
        private set => SetProperty(ref debtFreeDateText, value);
    }

    /// <inheritdoc />
    public string CompletedRecommendationsText
    {
        get => completedRecommendationsText;
        private set => SetProperty(ref completedRecommendationsText, value);
    }

    /// <inheritdoc />
    public string CommittedRecommendationsText
    {
        get => committedRecommendationsText;
        private set => SetProperty(ref committedRecommendationsText, value);
    }

    /// <inheritdoc />
    public async Task RefreshModelDataAndPropertiesAsync()
    {
        // Loading and reading are split, so without the following UpdateProperties the newly
        // loaded data would not reach the properties.
        await LoadDataAsync();
        UpdateProperties();
    }

    /// <inheritdoc />
    public override async Task LoadDataAsync()
    {
        // The four loads run at the same time and share one cancellation token. If any load
        // throws, the awaited WhenAll throws as well, and RefreshModelDataAndPropertiesAsync never
        // reaches UpdateProperties.
        await Task.WhenAll(
            intakeSurveyModel.LoadAsync(CancellationSource.Token),
            simulationsModel.LoadBaselineAsync(CancellationSource.Token),
            simulationsModel.LoadCommittedAsync(CancellationSource.Token),
            simulationsModel.LoadAllRecommendationsAsync(CancellationSource.Token));
    }

    /// <inheritdoc />
    protected override void UpdateProperties()
    {
        // Each of the five callbacks returns true only when its recomputed value differs from the
        // cached one, and only then sets the property.
        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = GetDebtFreeDateText();

                if (newValue == cachedDebtFreeDateText)
                {
                    return false;
                }

                DebtFreeDateText = newValue;
                cachedDebtFreeDateText = newValue;
                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = GetCompletedRecommendationsText();

                if (newValue == cachedCompletedRecommendationsText)
                {
                    return false;
                }

                CompletedRecommendationsText = newValue;
                cachedCompletedRecommendationsText = newValue;

                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = GetCommittedRecommendationsText();

                if (newValue == cachedCommittedRecommendationsText)
                {
                    return false;
                }

                CommittedRecommendationsText = newValue;
                cachedCommittedRecommendationsText = newValue;

                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = GetIsEmptyDebtSnowball();

                if (newValue == cachedIsEmptyDebtSnowball)
                {
                    return false;
                }

                IsEmptyDebtSnowball = newValue;
                cachedIsEmptyDebtSnowball = newValue;
                return true;
            });

        TriggerShimmerIfChanged(
            () =>
            {
                var newValue = GetMarginThisMonthText();

                if (newValue == cachedMarginThisMonthText)
                {
                    return false;
                }

                MarginThisMonthText = newValue;
                cachedMarginThisMonthText = newValue;

                return true;
            });
    }

    private string GetDebtFreeDateText()
    {
        // Formats as the full month name and four-digit year in the current culture. A missing
        // snowball or a missing date gives an empty string.
        return simulationsModel.CommittedDebtSnowball?.DebtFreeDate?.ToString("MMMM yyyy") ?? string.Empty;
    }

    private string GetCompletedRecommendationsText()
    {
        return recommendationsModel.Recommendations
            .Count(r => r.Status == RecommendationTaskStatus.Completed)
            .ToString();
    }

    private string GetCommittedRecommendationsText()
    {
        // Completed recommendations are counted here too, so this number is never below the
        // completed count. For example, 2 committed and 3 completed give 5, while the completed
        // text shows 3.
        return recommendationsModel.Recommendations
            .Count(r => r.Status is RecommendationTaskStatus.Committed or RecommendationTaskStatus.Completed)
            .ToString();
    }

    private bool GetIsEmptyDebtSnowball()
    {
        // Counts every debt in the snowball, closed ones included, so a snowball whose debts are
        // all closed is not treated as empty here.
        return simulationsModel.CommittedDebtSnowball == null ||
               simulationsModel.CommittedDebtSnowball.Debts.Count == 0;
    }

    private string GetMarginThisMonthText()
    {
        // Only recommendations still in the Committed status add to the margin, and the null
        // fallback gives 0. Halves round away from zero: margins of 12.5 and 30 sum to 42.5 and
        // show as 43.
        var result = Math.Round(
            recommendationsModel.Recommendations
                .Where(r => r.Status == RecommendationTaskStatus.Committed)
                .Sum(r => r.MonthlyMargin) ?? 0,
            0,
            MidpointRounding.AwayFromZero);

        return result.ToWholeDollarCurrencyString();
    }
}
