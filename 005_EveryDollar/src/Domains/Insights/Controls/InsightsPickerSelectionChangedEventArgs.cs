/*
 * Holds a newly selected object, set once in the constructor and exposed read-only.
 */
namespace EveryDollar.Domains.Insights.Controls;

public class InsightsPickerSelectionChangedEventArgs
{
    public InsightsPickerSelectionChangedEventArgs(object newSelection)
    {
        NewSelection = newSelection;
    }

    public object NewSelection { get; }
}
