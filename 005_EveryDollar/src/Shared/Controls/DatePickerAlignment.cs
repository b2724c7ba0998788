/*
 * Horizontal placement options for a date picker: left, right or centered.
 */
namespace EveryDollar.Shared.Controls;

public enum DatePickerAlignment
{
    Left,
    Right,
    Center
}
