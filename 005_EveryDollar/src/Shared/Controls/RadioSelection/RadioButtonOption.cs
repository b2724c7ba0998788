/*
 * Wraps a list of formatted spans as a radio option, caching their joined text once so ToString
 * returns the plain label.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Controls.RadioSelection;

public record RadioButtonOption
{
    private readonly string text;

    public RadioButtonOption(List<Span> Spans)
    {
        this.Spans = Spans;
        // For spans "Pay " and "Rent", text becomes "Pay Rent".
        text = Spans.Aggregate("", (string current, Span span) => current + span.Text);
    }

    public List<Span> Spans { get; init; }

    public override string ToString() => text;
}
