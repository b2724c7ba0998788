/*
 * Builds recommendation models from their contracts. The JSON description is parsed into text
 * elements, and the primary and secondary button elements are lifted out of it into their own
 * properties. Each model receives the repository passed in, and a model can later be wrapped in a
 * details view model for display.
 */
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using EveryDollar.Domains.SmartMoney.Services;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.Navigation;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class RecommendationExtensions
{
    public static List<IRecommendationModel> ToModels(this List<RecommendationContract> contracts, IRecommendationsRepository recommendationsRepository)
    {
        return contracts.Select(c => c.ToModel(recommendationsRepository)).ToList();
    }

    /// <summary>
    /// Missing contract values get defaults: an empty Id and Title, the enum default for Status and
    /// RecommendationType, and true for IsApplicable.
    /// </summary>
    public static IRecommendationModel ToModel(this RecommendationContract contract, IRecommendationsRepository recommendationsRepository)
    {
        var description = contract.Description.ParseTextContent();
        // Both extraction calls remove their element from description. Description therefore ends
        // up without the first primary and the first secondary button, while any further buttons
        // of the same type stay in it.
        var primaryButtonElement = ExtractTextContentElementByType(description, TextContentElementType.PrimaryButton);
        var secondaryButtonElement = ExtractTextContentElementByType(description, TextContentElementType.SecondaryButton);
        
        return new RecommendationModel(recommendationsRepository)
        {
            Id = contract.Id ?? string.Empty,
            Title = contract.Title ?? string.Empty,
            Description = description,
            Status = contract.Status ?? default(RecommendationTaskStatus),
            ConvinceUnitUri = contract.ConvinceUnitUri?.ToString(),
            DeclineUnitUri = contract.DeclineUnitUri?.ToString(),
            MonthlyMargin = contract.MonthlyMarginAmount,
            OneTimeMargin = contract.OneTimeMarginAmount,
            IsApplicable = contract.IsApplicable ?? true,
            RecommendationType = contract.RecommendationType.GetValueOrDefault(),
            PrimaryCta = primaryButtonElement,
            SecondaryCta = secondaryButtonElement
        };
    }

    /// <summary>
    /// Returns null and leaves the list alone when no element has the type; only the first match is
    /// taken. The removal changes the caller's list, which here is the fresh one built by
    /// ParseTextContent.
    /// </summary>
    private static TextContentElement? ExtractTextContentElementByType(this List<TextContentElement> description, TextContentElementType textContentElementType)
    {
        var matchingTce = description.FirstOrDefault(textContentElement => textContentElement.Type == textContentElementType);
        if (matchingTce == null)
            return null;
        
        // If found, pull it out of the description and return it for use in the element that requested it.
        description.Remove(matchingTce);
        return matchingTce;
    }

    public static RecommendationDetailsViewModel ToRecommendationDetailsViewModel(this IRecommendationModel model, IErrorHandler errorHandler, INavigationService navigationService)
    {
        return new RecommendationDetailsViewModel(
            errorHandler, navigationService, model);
    }
}
