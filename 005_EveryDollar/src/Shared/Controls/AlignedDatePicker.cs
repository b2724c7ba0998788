/*
 * Subclasses DatePicker without adding members, so it behaves like a plain DatePicker.
 */
using Microsoft.Maui.Handlers;

namespace EveryDollar.Shared.Controls;

public class AlignedDatePicker : DatePicker
{
    public AlignedDatePicker()
    {
    }
}
