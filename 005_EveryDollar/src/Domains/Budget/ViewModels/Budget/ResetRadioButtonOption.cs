/*
 * A radio option that also carries the ResetStep chosen with it; the string constructor wraps
 * plain text in a single Span.
 */
using EveryDollar.Shared.Controls.RadioSelection;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public record ResetRadioButtonOption(List<Span> Spans, ResetStep Step) : RadioButtonOption(Spans)
{
    public ResetRadioButtonOption(string text, ResetStep step) : this([new Span { Text = text }], step)
    {
    }
}
