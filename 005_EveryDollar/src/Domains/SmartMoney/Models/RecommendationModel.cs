/*
 * Represents one recommendation: fixed content set at creation, plus a status and two margins that
 * can change. UpdateRecommendationAsync sends a change through the repository and, on success,
 * assigns the new values, raising PropertyChanged for each one that differs. Each such change also
 * refreshes a snapshot that Equals compares against.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using EveryDollar.Domains.SmartMoney.Services;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

namespace EveryDollar.Domains.SmartMoney.Models;

public class RecommendationModel : ObservableObject, IRecommendationModel
{
    private readonly IRecommendationsRepository recommendationsRepository;
    private RecommendationTaskStatus? status;
    private decimal? monthlyMargin;
    private decimal? oneTimeMargin;

    public RecommendationModel(IRecommendationsRepository recommendationsRepository)
    {
        this.recommendationsRepository = recommendationsRepository;
    }

    public string Id { get; init; }

    public string Title { get; init; }

    public List<TextContentElement>? Description { get; init; } = null;

    public RecommendationTaskStatus? Status
    {
        get => status;
        internal set
        {
            if (SetProperty(ref status, value))
            {
                UpdatePreviousState();
            }
        }
    }

    public string? ConvinceUnitUri { get; init; } = null;

    public string? DeclineUnitUri { get; init; } = null;

    public decimal? MonthlyMargin
    {
        get => monthlyMargin;
        internal set
        {
            if (SetProperty(ref monthlyMargin, value))
            {
                UpdatePreviousState();
            }
        }
    }

    public decimal? OneTimeMargin
    {
        get => oneTimeMargin;
        internal set
        {
            if (SetProperty(ref oneTimeMargin, value))
            {
                UpdatePreviousState();
            }
        }
    }

    public bool IsApplicable { get; init; }

    public RecommendationType RecommendationType { get; init; }

    public TextContentElement? PrimaryCta { get; init; } = null;

    public TextContentElement? SecondaryCta { get; init; } = null;

    /// <summary>
    /// Refreshed by every setter of Status, MonthlyMargin or OneTimeMargin that changes a value, so
    /// it holds the current three values; before any change it holds all nulls.
    /// </summary>
    private (RecommendationTaskStatus? Status, decimal? MonthlyMargin, decimal? OneTimeMargin) previousState;

    public async Task UpdateRecommendationAsync(UpdateRecommendationContract toBeUpdated, CancellationToken cancellationToken)
    {
        var result = await recommendationsRepository.UpdateRecommendationStatusAsync(Id, toBeUpdated, cancellationToken);

        if (result.IsSuccessful)
        {
            // Each value comes from the response, or from the submitted contract when the response
            // data or that field is null. Status is set before the margins, so a listener may see
            // the new status alongside the old margins.
            Status = result.Data?.Status ?? toBeUpdated.Status;
            MonthlyMargin = result.Data?.MonthlyMargin ?? toBeUpdated.MonthlyMargin;
            OneTimeMargin = result.Data?.OneTimeMargin ?? toBeUpdated.OneTimeMargin;
        }
    }

    public override bool Equals(object? obj)
    {
        if (obj is not IRecommendationModel other)
        {
            return false;
        }

        // Equality looks only at status and both margins, not at Id or Title, so two different
        // recommendations with the same three values compare equal.
        return previousState.Status == other.Status
               && previousState.MonthlyMargin == other.MonthlyMargin
               && previousState.OneTimeMargin == other.OneTimeMargin;
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Id, Title, IsApplicable);
    }

    private void UpdatePreviousState()
    {
        previousState = (Status, MonthlyMargin, OneTimeMargin);
    }
}
