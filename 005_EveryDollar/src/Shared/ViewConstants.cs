/*
 * Shared UI constants: delays and animation lengths in milliseconds, a highlight color, a
 * screen-height threshold in pixels, calendar day labels and a fixed character width.
 */
using System.Collections.Generic;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Shared;

internal static class ViewConstants
{
    public const string BudgetItemPlannedAmount = "BudgetItemPlannedAmount";

    // Delays in milliseconds
    public const int OnPageAppearingDefaultDelayMs = 50;

    public const int RowTappedNavigationDisplayDelayMs = 50;

    public const uint AndroidPageTransitionDelayMs = 150;
    public const uint IosPageTransitionDelayMs = 350;

    public const int AndroidTapDelayMilliseconds = 350; // Delay in milliseconds.

    // Animation properties.
    public const uint DefaultAnimationLength = 350;
    public const int HighlightDelayMs = 50;
    public const RdsColors HighlightColor = RdsColors.PurpleLight5;

    // Heights in pixels
    public const double SmallPhoneScreenHeightInPixels = 1920d;

    /// <summary>
    /// Ordered Sunday first, so a list index equals (int)DayOfWeek; for example, index 1 gives
    /// "MO".
    /// </summary>
    public static readonly List<string> CalendarDays = new()
    {
        "SU", "MO", "TU", "WE", "TH", "FR", "SA"
    };

    public const double AndroidBudgetItemFixedCharacterWidth = 10d;
}
