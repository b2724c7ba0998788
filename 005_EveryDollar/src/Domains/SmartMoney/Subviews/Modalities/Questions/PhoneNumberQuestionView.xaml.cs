/*
 * Question view subclass whose constructor only loads the layout declared in its XAML markup.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

public partial class PhoneNumberQuestionView : QuestionBaseView
{
    public PhoneNumberQuestionView()
    {
        InitializeComponent();
    }
}
