/*
 * Supplies the card template for the page's recommendation lists: each card is a
 * RecommendationListCardView whose tap behavior calls GoToDetails, and three loader subclasses all
 * create their content from that same template.
 */
using EveryDollar.Domains.SmartMoney.Subviews.Recommendations;
using Microsoft.Maui.Controls;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public partial class SmartMovesPage : ContentPage
{
    private DataTemplate CreateRecommendationCardTemplate()
    {
        // The factory runs for every card the template creates, so each card gets its own behavior
        // and its own handler subscription.
        DataTemplate dataTemplate = new DataTemplate(() =>
        {
            RecommendationListCardView recommendationListCardView = new RecommendationListCardView();
            TapGestureBehavior tapGestureBehavior = new TapGestureBehavior();
            tapGestureBehavior.Tapped += GoToDetails;
            recommendationListCardView.Behaviors.Add(tapGestureBehavior);

            return recommendationListCardView;
        });

        return dataTemplate;
    }

    /// <summary>
    /// Builds one recommendation card of a section's list.
    /// </summary>
    private class RecommendationTemplateLoader
    {
        internal SmartMovesPage root;
        internal object[] parentValues;

        /// <summary>
        /// Builds a new template on each call and creates one card from it, so root must be set
        /// before calling.
        /// </summary>
        internal object LoadDataTemplate() => root.CreateRecommendationCardTemplate().CreateContent();
    }

    /// <summary>
    /// These subclasses add nothing, so committed, available and completed cards are built
    /// identically.
    /// </summary>
    private sealed class CommittedRecommendationTemplate : RecommendationTemplateLoader;

    private sealed class AvailableRecommendationTemplate : RecommendationTemplateLoader;

    private sealed class CompletedRecommendationTemplate : RecommendationTemplateLoader;
}
