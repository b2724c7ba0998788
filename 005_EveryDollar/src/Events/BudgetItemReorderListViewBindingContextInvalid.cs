/*
 * Declares one log event record that carries a binding context's type name as a string under a
 * fixed namespaced event id.
 */
using System;
using System.Collections.Generic;
using Lorrivik.Logging.Core;

namespace EveryDollar.Events;

public record BudgetItemReorderListViewBindingContextInvalid : EventBase
{ 
    public string BindingContextType { get; set; }

    protected override string GetEventId() => "EveryDollar.Events.BudgetItemReorderListViewBindingContextInvalid";

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("BindingContextType", () => BindingContextType);
    }
}
