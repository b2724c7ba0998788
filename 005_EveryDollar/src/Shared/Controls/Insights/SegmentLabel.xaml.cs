namespace EveryDollar.Shared.Controls.Insights;

/// <summary>
/// This label exists to allow iOS to style the controls.
/// </summary>
public class SegmentLabel : Label
{
}
