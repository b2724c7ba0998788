/*
 * Holds one segment's label and the text color used when it is selected.
 */
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.Controls.SegmentedControl;

public class EveryDollarSegmentedControlItem
{
    public string Text { get; set; }

    public Color SelectedTextColor { get; set; }
}
