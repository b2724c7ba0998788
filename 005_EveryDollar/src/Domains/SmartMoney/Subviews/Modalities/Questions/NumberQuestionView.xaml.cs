namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

/// <summary>
/// A generic Number question view that can be used for any question that requires a numeric input.
/// </summary>
public sealed partial class NumberQuestionView
{
    /// <summary>
    /// Gives the base view the numeric entry declared as NumberEntryRef in XAML.
    /// </summary>
    protected override Microsoft.Maui.Controls.Entry EntryReference => NumberEntryRef;

    public NumberQuestionView()
    {
        InitializeComponent();
    }
}
