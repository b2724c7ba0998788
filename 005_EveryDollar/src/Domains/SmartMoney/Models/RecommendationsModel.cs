/*
 * Keeps the current list of recommendations and the margin totals drawn from it. LoadAsync fetches
 * the list, replaces it only when it differs item by item, and recomputes the totals. After that,
 * a change to any item's status or margins arrives through that item's PropertyChanged event and
 * triggers the same recomputation. The count properties are computed on read and raise no
 * notifications of their own.
 */
using System.Collections.Immutable;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class RecommendationsModel : ObservableObject, IRecommendationsModel
{
    private readonly IRecommendationsRepository recommendationsRepository;
    private ImmutableList<IRecommendationModel> recommendations;
    private decimal monthlyMargin;
    private decimal oneTimeMargin;
    private decimal committedMonthlyMargin;
    private decimal committedOneTimeMargin;
    private decimal projectedExtra;

    public RecommendationsModel(IRecommendationsRepository recommendationsRepository, ImmutableList<IRecommendationModel>? initialRecommendations = null)
    {
        this.recommendationsRepository = recommendationsRepository;
        // A null argument becomes the empty list, so Recommendations is never null after
        // construction; the margin totals start at zero until a load.
        recommendations = initialRecommendations ?? ImmutableList<IRecommendationModel>.Empty;
    }

    public ImmutableList<IRecommendationModel> Recommendations
    {
        get => recommendations;

        set
        {
            if (SetProperty(ref recommendations, value))
            {
                // SetProperty has already stored the new list at this point, so both loops walk
                // the new items.
                StopListeningToRecommendationsChanges();
                StartListeningToRecommendationsChanges();

                OnPropertyChanged(nameof(Recommendations));
            }
        }
    }

    /// <summary>
    /// Counts only Committed items with a positive one-time margin. Completed items are not counted
    /// here, and a null margin fails the &gt; 0 test.
    /// </summary>
    public decimal CommittedOneTimeRecommendationsCount => Recommendations.Count(r => r is { Status: RecommendationTaskStatus.Committed, OneTimeMargin: > 0 });

    public decimal CommittedMonthlyRecommendationsCount => Recommendations.Count(r => r is { Status: RecommendationTaskStatus.Committed, MonthlyMargin: > 0 });

    public decimal OneTimeRecommendationsCount => Recommendations.Count(r => r.OneTimeMargin > 0);

    public decimal MonthlyRecommendationsCount => Recommendations.Count(r => r.MonthlyMargin > 0);

    public decimal MonthlyMargin
    {
        get => monthlyMargin;
        private set => SetProperty(ref monthlyMargin, value);
    }

    public decimal OneTimeMargin
    {
        get => oneTimeMargin;
        private set => SetProperty(ref oneTimeMargin, value);
    }

    public decimal TotalMargin => OneTimeMargin + MonthlyMargin;

    public decimal CommittedMonthlyMargin
    {
        get => committedMonthlyMargin;
        private set => SetProperty(ref committedMonthlyMargin, value);
    }

    public decimal CommittedOneTimeMargin
    {
        get => committedOneTimeMargin;
        private set => SetProperty(ref committedOneTimeMargin, value);
    }

    public decimal CommittedTotalMargin => committedOneTimeMargin + committedMonthlyMargin;

    public decimal ProjectedExtra
    {
        get => projectedExtra;
        private set => SetProperty(ref projectedExtra, value);
    }

    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        var result = await recommendationsRepository.GetRecommendationsAsync(cancellationToken);

        if (result.IsSuccessful)
        {
            StopListeningToRecommendationsChanges();

            // A null Data is treated as an empty list.
            var newRecommendations = (result.Data ?? []).ToImmutableList() ?? ImmutableList<IRecommendationModel>.Empty;

            // When every item equals its counterpart by status and margins, both the list and the
            // totals stay untouched.
            if (!IsRecommendationsSequenceEqual(Recommendations, newRecommendations))
            {
                Recommendations = newRecommendations;
                UpdateAmounts();
            }

            StartListeningToRecommendationsChanges();
        }
    }

    /// <summary>
    /// Order matters: items are compared position by position, walking from the end, and a count
    /// mismatch returns false at once. Example: two lists with the same items swapped are equal
    /// only if the swapped items share status and margins.
    /// </summary>
    private static bool IsRecommendationsSequenceEqual(ImmutableList<IRecommendationModel> oldRecs, ImmutableList<IRecommendationModel> newRecs)
    {
        if (oldRecs.Count != newRecs.Count)
        {
            return false;
        }

        for (int i = oldRecs.Count - 1; i >= 0; i--)
        {
            if (!oldRecs[i].Equals(newRecs[i]))
            {
                return false;
            }
        }

        return true;
    }

    private void StartListeningToRecommendationsChanges()
    {
        foreach (var recommendation in Recommendations)
        {
            recommendation.PropertyChanged += OnRecommendationPropertyChanged;
        }
    }

    private void StopListeningToRecommendationsChanges()
    {
        foreach (var recommendation in Recommendations)
        {
            recommendation.PropertyChanged -= OnRecommendationPropertyChanged;
        }
    }

    private void OnRecommendationPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only status and margin changes affect the totals, so other property changes are ignored.
        if (e.PropertyName is nameof(IRecommendationModel.Status)
            or nameof(IRecommendationModel.MonthlyMargin)
            or nameof(IRecommendationModel.OneTimeMargin))
        {
            // Re-raising Recommendations lets its listeners re-read the computed counts, which
            // raise no notifications of their own.
            OnPropertyChanged(nameof(Recommendations));
            UpdateAmounts();
        }
    }

    private void UpdateAmounts()
    {
        UpdateMonthlyMargin();
        UpdateOneTimeMargin();
        UpdateProjectedExtra();
    }

    private void UpdateMonthlyMargin()
    {
        // Enumerable.Sum over nullable decimals skips null margins. The committed monthly figure
        // counts items that are Committed or Completed, while the one-time figure below counts
        // Committed only. Example: monthly margins of 50 Committed, 20 Completed and 30 under
        // another status give MonthlyMargin 100 and CommittedMonthlyMargin 70.
        MonthlyMargin = Recommendations.Sum(recommendation => recommendation.MonthlyMargin) ?? 0;
        CommittedMonthlyMargin = Recommendations.Where(r => r.Status is RecommendationTaskStatus.Committed or RecommendationTaskStatus.Completed)
                                                .Sum(r => r.MonthlyMargin) ?? 0;
    }

    private void UpdateOneTimeMargin()
    {
        OneTimeMargin = Recommendations.Sum(recommendation => recommendation.OneTimeMargin) ?? 0;
        CommittedOneTimeMargin = Recommendations.Where(r => r.Status == RecommendationTaskStatus.Committed)
                                                .Sum(r => r.OneTimeMargin) ?? 0;
    }

    private void UpdateProjectedExtra()
    {
        // Repeats the committed sums above, so ProjectedExtra ends up equal to
        // CommittedTotalMargin. Example: one-time margins of 200 Committed and 100 Completed,
        // together with the monthly case above, give 200 + 70 = 270.
        var committedOneTimeMargin = Recommendations.Where(r => r.Status == RecommendationTaskStatus.Committed).Sum(r => r.OneTimeMargin) ?? 0;
        var committedMonthlyMargin = Recommendations
                                     .Where(r => r.Status is RecommendationTaskStatus.Committed or RecommendationTaskStatus.Completed)
                                     .Sum(r => r.MonthlyMargin) ?? 0;
        ProjectedExtra = committedOneTimeMargin + committedMonthlyMargin;
    }
}
