/*
 * Builds the celebration text for a completed recommendation: a styled title and a body string.
 * Both are computed once in the constructor from the recommendation's OneTimeMargin and
 * MonthlyMargin and kept in get-only properties, so later changes to the recommendation are not
 * reflected. When neither margin is set, the title is a fixed encouragement line and the body is
 * NonMarginTextBody. Otherwise the title names the freed-up amount and the body is MarginTextBody.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;
using Microsoft.Maui.Controls;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public class RecommendationCelebrationViewModel
{
    internal const string NonMarginTitle = "You’re one step closer!";
    internal const string NonMarginTextBody = "Great job sticking to your plan and getting stuff done.\n\nKeep up the intensity and your goals will soon be reality.";
    internal const string MarginTextBody = "Now go change your planned amounts in your budget!";
    
    private readonly IRecommendationModel recommendation;

    public RecommendationCelebrationViewModel(IRecommendationModel recommendation)
    {
        this.recommendation = recommendation;

        Title = BuildTitle();
        TextBody = BuildTextBody();
    }

    public FormattedString Title { get; }
    public string TextBody { get; }

    private FormattedString BuildTitle()
    {
        // The plain single-span title applies only when both margins are null; one non-null margin
        // is enough for the amount title.
        if (recommendation.OneTimeMargin == null && recommendation.MonthlyMargin == null)
        {
            return new FormattedString
            {
                Spans =
                {
                    new Span
                    {
                        TextColor = RdsColors.Label.ToColor(),
                        Text = NonMarginTitle,
                        LineHeight = RdsLineHeight.ML.ToLineHeight(),
                        FontFamily = RdsFontFamily.P.ToFontFamily(),
                        FontSize = RdsFontSize.FS18.ToFontSize()
                    }
                }
            };
        }

        // The amount span uses the Label40 colour and the B font family, unlike the P-font spans
        // around it. OneTimeMargin takes priority over MonthlyMargin when both are set. For
        // example, with a one-time margin of 250 and a monthly margin of 40, only 250 is
        // formatted, giving "You freed up ", then that amount, then " just now.\nNice!".
        var title = new FormattedString
        {
            Spans =
            {
                new Span
                {
                    TextColor = RdsColors.Label.ToColor(),
                    Text = "You freed up ",
                    LineHeight = RdsLineHeight.ML.ToLineHeight(),
                    FontFamily = RdsFontFamily.P.ToFontFamily(),
                    FontSize = RdsFontSize.FS18.ToFontSize()
                },
                new Span
                {
                    TextColor = RdsColors.Label40.ToColor(),
                    Text = recommendation.OneTimeMargin?.ToWholeDollarCurrencyString() ?? recommendation.MonthlyMargin?.ToWholeDollarCurrencyString(),
                    LineHeight = RdsLineHeight.ML.ToLineHeight(),
                    FontFamily = RdsFontFamily.B.ToFontFamily(),
                    FontSize = RdsFontSize.FS18.ToFontSize()
                }
            }
        };
        
        title.Spans.Add(new Span
        {
            TextColor = RdsColors.Label.ToColor(),
            Text = " just now.\nNice!",
            LineHeight = RdsLineHeight.ML.ToLineHeight(),
            FontFamily = RdsFontFamily.P.ToFontFamily(),
            FontSize = RdsFontSize.FS18.ToFontSize()
        });

        return title;
    }

    private string BuildTextBody()
    {
        // This test is the exact negation of the one in BuildTitle, so the body and title always
        // agree on which case applies.
        return recommendation.OneTimeMargin != null || recommendation.MonthlyMargin != null ? MarginTextBody : NonMarginTextBody;
    }
}
