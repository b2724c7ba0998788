/*
 * Currency question view whose compiled XAML supplies the entry control handed to its base view.
 */
using EveryDollar.Domains.SmartMoney.Models.Questions;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class CurrencyQuestionView : QuestionBaseView
{
	public CurrencyQuestionView()
	{
		// Must run first, since it creates CurrencyEntryRef, which EntryReference returns.
		InitializeComponent();
	}

	protected override Entry? EntryReference => this.CurrencyEntryRef;
}
