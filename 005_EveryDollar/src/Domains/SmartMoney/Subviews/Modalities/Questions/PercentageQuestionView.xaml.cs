/*
 * Code-behind for a compiled-XAML question view that gives its base view the percentage entry
 * control.
 */
using System.Diagnostics.CodeAnalysis;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.Questions;

using Microsoft.Maui.Controls.Xaml;
using RdsSymbols = Lorrivik.DesignSystem.Mobile.Symbols;


[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class PercentageQuestionView : QuestionBaseView
{
    public PercentageQuestionView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The named control is assigned by InitializeComponent, so it is null until the constructor
    /// has run.
    /// </summary>
    protected override Entry EntryReference => this.PercentageEntryRef;
}
