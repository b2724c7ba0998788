/*
 * Event data naming a selected segment by id and label, both required when created.
 */
using System;

namespace EveryDollar.Shared.Controls.SegmentedControl;

public class SegmentSelectionChangeEventArgs : EventArgs
{
    public required int SegmentId { get; init; }
    public required string SegmentLabel { get; init; }
}
