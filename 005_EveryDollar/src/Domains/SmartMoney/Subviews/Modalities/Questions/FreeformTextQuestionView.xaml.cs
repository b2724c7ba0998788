/*
 * A QuestionBaseView subclass that only loads its own XAML layout.
 */
namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

public sealed partial class FreeformTextQuestionView : QuestionBaseView
{
    public FreeformTextQuestionView()
    {
        // Builds the XAML-defined elements before the view is used.
        InitializeComponent();
    }
}
