namespace EveryDollar.Design.Styles;

/// <summary>
/// A label that draws its text with the icon font (the glyphs of EditTransactionPage's buttons).
/// </summary>
public class IconLabel : Label
{
    public IconLabel() => FontFamily = "LorrivikIcon";
}
