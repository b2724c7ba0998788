/*
 * Styles a Syncfusion month calendar and shrinks its bottom edge to fit the month that MinimumDate
 * falls in. The constructor applies the shared static text styles and a Sunday week start, then
 * sets Margin from CalculateMarginCalendar. OnPropertyChanged recomputes the margin whenever
 * MinimumDate changes.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Syncfusion.Maui.Calendar;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using EveryDollar.Common;
using Microsoft.Maui;

namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CalendarControl : SfCalendar
{
    public CalendarControl()
    {
        InitializeComponent();
        
        MonthView.TextStyle = DefaultStyle;
        // Today uses the same style as ordinary days, so its text is not set apart.
        MonthView.TodayTextStyle = DefaultStyle;
        MonthView.SelectionTextStyle = SelectionStyle;
        MonthView.HeaderView.TextStyle = HeaderStyle;
        MonthView.FirstDayOfWeek = DayOfWeek.Sunday;
        Margin = CalculateMarginCalendar();
    }
    
    private static readonly CalendarTextStyle DefaultStyle = new CalendarTextStyle
    {
        TextColor = RdsColors.Steel.ToColor(),
        FontFamily = RdsFontFamily.Brut.ToFontFamily(),
        FontSize = RdsFontSize.Size08.ToFontSize()
    };
    
    private static readonly CalendarTextStyle SelectionStyle = new CalendarTextStyle
    {
        TextColor = RdsColors.White.ToColor(),
        FontFamily = RdsFontFamily.Brut.ToFontFamily(),
        FontSize = RdsFontSize.Size08.ToFontSize()
    };

    private static readonly CalendarTextStyle HeaderStyle = new CalendarTextStyle
    {
        TextColor = RdsColors.Moss400.ToColor(),
        FontFamily = RdsFontFamily.Brut.ToFontFamily(),
        FontSize = RdsFontSize.Size06.ToFontSize()
    };

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == nameof(MinimumDate))
        {
            Margin = CalculateMarginCalendar();
        }
    }

    public Thickness CalculateMarginCalendar()
    {
        // Only the year and month of MinimumDate count; the day within the month does not change
        // the result.
        var dateTime = MinimumDate;
        var daysInCurrrentMonth = DateTime.DaysInMonth(dateTime.Year, dateTime.Month);
        var startOfCurrentMonth = dateTime.GetStartOfMonth().DayOfWeek;
        // Arm order matters: the Sunday guard must come before the plain 28 arm or it could never
        // match. For example, a 31-day month starting Thursday gives 60, one starting Friday falls
        // to 0, and a 28-day month starting Sunday gives 120.
        var linesToHide = daysInCurrrentMonth switch
        {
            28 when startOfCurrentMonth is DayOfWeek.Sunday => 120,
            28 => 60,
            30 when startOfCurrentMonth is <= DayOfWeek.Friday => 60,
            31 when startOfCurrentMonth is <= DayOfWeek.Thursday => 60,
            29 => 60,
            _ => 0
        };
        
        // Only the bottom side changes, to the negative of linesToHide; Left, Top and Right are
        // kept from the current Margin.
        return new Thickness(Margin.Left, Margin.Top, Margin.Right, -linesToHide);
    }
}
