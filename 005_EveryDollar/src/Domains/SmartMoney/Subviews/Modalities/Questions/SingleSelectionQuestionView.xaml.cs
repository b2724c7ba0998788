/*
 * Loads its XAML layout; it supplies no entry, so border taps move no focus.
 */
namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

public sealed partial class SingleSelectionQuestionView : QuestionBaseView
{
    public SingleSelectionQuestionView()
    {
        InitializeComponent();
    }
}
