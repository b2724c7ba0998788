/*
 * Represents one recommendation and raises notifications both before and after a property changes.
 * Identity, text, unit links, applicability, type and the CTA elements use init accessors, so they
 * are fixed after construction. Status and both margins are get-only, so only the implementation
 * sets them. UpdateRecommendationAsync takes the same contract type as the repository's status
 * update.
 */
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;
using System.ComponentModel;
using TextContentElement = EveryDollar.Domains.SmartMoney.Models.TextContent.TextContentElement;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IRecommendationModel : INotifyPropertyChanging, INotifyPropertyChanged
{
	RecommendationTaskStatus? Status { get; }

	string Id { get; init; }

	string Title { get; init; }

	List<TextContentElement> Description { get; init; }

	string ConvinceUnitUri { get; init; }

	string DeclineUnitUri { get; init; }

	decimal? MonthlyMargin { get; }

	decimal? OneTimeMargin { get; }

	bool IsApplicable { get; init; }

	RecommendationType RecommendationType { get; init; }

	TextContentElement? PrimaryCta { get; init; }

	TextContentElement? SecondaryCta { get; init; }

	Task UpdateRecommendationAsync(UpdateRecommendationContract toBeUpdated, CancellationToken cancellationToken);
}
