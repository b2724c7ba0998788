/*
 * Question view whose content and behavior come from its XAML markup and base class.
 */
namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

public sealed partial class MultipleSelectionQuestionView : QuestionBaseView
{
	/// <summary>
	/// InitializeComponent builds the XAML-defined controls; without it the view stays empty.
	/// </summary>
	public MultipleSelectionQuestionView() => InitializeComponent();
}
