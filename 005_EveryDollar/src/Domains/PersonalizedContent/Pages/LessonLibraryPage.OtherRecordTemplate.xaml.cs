/*
 * Builds the lesson library list's row template in code rather than XAML. Each row is a vertical
 * stack holding a three-column grid and a separator. The grid holds the unit image with a
 * completion check over it, the title above the time estimate, and a chevron. Tapping a row runs
 * the GoToUnitTappedCommand found on LessonLibraryPageRef, with the row's record as the parameter.
 * Design-system fonts, sizes and colors come from calling the markup extensions' ProvideValue
 * directly, through the two helpers at the end.
 */
using EveryDollar.Domains.PersonalizedContent.Models;
using EveryDollar.Domains.PersonalizedContent.ViewModels;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.PersonalizedContent.Pages;

public partial class LessonLibraryPage : ContentPage
{
    public LessonLibraryPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The factory overload builds a new view tree for each item. Bindings without an explicit
    /// source resolve against that item's binding context, the row's record.
    /// </summary>
    private DataTemplate CreateLessonRecordTemplate() => new DataTemplate(CreateLessonRecordView);

    private object CreateLessonRecordView()
    {
        var layout = new VerticalStackLayout();

        // Column 0 is a fixed 40 for the images, column 1 takes the remaining width, and column 2
        // is a fixed 16 for the chevron. The two star rows split the height evenly between title
        // and time.
        var grid = new Grid
        {
            Padding = new Thickness(0, 16),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(40)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(new GridLength(16)),
            },
            ColumnSpacing = 12,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
            },
        };

        var tapBehavior = new TapGestureBehavior();
        // The source is set explicitly because the row's own binding context is the record, which
        // does not carry the command.
        tapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("GoToUnitTappedCommand", source: LessonLibraryPageRef));
        // The "." path passes the whole record as the command parameter.
        tapBehavior.SetBinding(TapGestureBehavior.CommandParameterProperty, new Binding("."));
        tapBehavior.SetBinding(TapGestureBehavior.ElementIdProperty, new Binding(nameof(LessonLibraryRecord.Title)) { FallbackValue = "" });
        grid.Behaviors.Add(tapBehavior);
        grid.Behaviors.Add(new HighlightBackgroundBehavior());

        var unitImage = new SvgCachedImageFromUri { AutomationId = "UnitImage" };
        Grid.SetRowSpan(unitImage, 2);
        Grid.SetColumn(unitImage, 0);
        unitImage.SetBinding(CachedImage.SourceProperty, new Binding(nameof(LessonLibraryRecord.ImageUri)));
        grid.Children.Add(unitImage);

        // This shares column 0 and the row span with the unit image. Because it is added later, it
        // draws on top of that image.
        var completedImage = new SvgImage
        {
            WidthRequest = 14,
            HeightRequest = 14,
            AutomationId = "Completed",
        };
        Grid.SetRowSpan(completedImage, 2);
        Grid.SetColumn(completedImage, 0);
        completedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(LessonLibraryRecord.IsCompleted)));
        completedImage.Source = ImageSource.FromFile("check_filled");
        // End alignment on both axes pins the 14 by 14 check to the bottom-right corner of the
        // 40-wide image cell.
        completedImage.HorizontalOptions = LayoutOptions.End;
        completedImage.VerticalOptions = LayoutOptions.End;
        completedImage.SetValue(SvgImage.ColorProperty, RdsColor(RdsColors.IconSuccess));
        grid.Children.Add(completedImage);

        var titleLabel = new Label();
        Grid.SetRow(titleLabel, 0);
        Grid.SetColumn(titleLabel, 1);
        titleLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(LessonLibraryRecord.Title)) { FallbackValue = "" });
        titleLabel.SetValue(Label.FontFamilyProperty, ProvideRdsValue(new RdsExtensions.FontFamily { RdsFontFamily = RdsFontFamily.Regular }));
        titleLabel.SetValue(Label.FontSizeProperty, ProvideRdsValue(new RdsExtensions.FontSize { RdsFontSize = RdsFontSize.Medium }));
        // With MaxLines 1, a long title stays on one line and ends in an ellipsis instead of
        // pushing the time row down.
        titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
        titleLabel.SetValue(Label.LineHeightProperty, ProvideRdsValue(new RdsExtensions.LineHeight { RdsLineHeight = RdsLineHeight.Medium }));
        titleLabel.MaxLines = 1;
        titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(LessonLibraryRecord.Title)));
        titleLabel.TextColor = RdsColor(RdsColors.TextPrimary);
        titleLabel.VerticalTextAlignment = TextAlignment.Start;
        grid.Children.Add(titleLabel);

        var timeLabel = new Label();
        Grid.SetRow(timeLabel, 1);
        Grid.SetColumn(timeLabel, 1);
        timeLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(LessonLibraryRecord.TimeEstimateSeconds)) { FallbackValue = "" });
        timeLabel.SetValue(Label.FontFamilyProperty, ProvideRdsValue(new RdsExtensions.FontFamily { RdsFontFamily = RdsFontFamily.Regular }));
        timeLabel.SetValue(Label.FontSizeProperty, ProvideRdsValue(new RdsExtensions.FontSize { RdsFontSize = RdsFontSize.Small }));
        // The text shows the TimeEstimateSeconds value as bound, since no converter is attached in
        // this template.
        timeLabel.SetBinding(Label.TextProperty, new Binding(nameof(LessonLibraryRecord.TimeEstimateSeconds)));
        timeLabel.TextColor = RdsColor(RdsColors.TextSecondary);
        timeLabel.VerticalTextAlignment = TextAlignment.Center;
        grid.Children.Add(timeLabel);

        var chevronImage = new SvgImage { AutomationId = "ChevronRight" };
        Grid.SetRowSpan(chevronImage, 2);
        Grid.SetColumn(chevronImage, 2);
        chevronImage.Source = ImageSource.FromFile("chevron_right");
        grid.Children.Add(chevronImage);

        layout.Children.Add(grid);

        var separator = new Separator();
        // ProvideRdsValue accepts only an IMarkupExtension, so the converter is one. Its provided
        // value is cast back to IValueConverter.
        var isNotLastItemConverter = (IValueConverter)ProvideRdsValue(new IsNotLastItemConverter());
        // The converter receives the row's record as the value and CompleteUnitRef as the
        // parameter. From these it decides whether to show the separator under this row.
        separator.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: isNotLastItemConverter, converterParameter: CompleteUnitRef));
        separator.VerticalOptions = LayoutOptions.End;
        layout.Children.Add(separator);

        return layout;
    }

    /// <summary>
    /// The cast to IMarkupExtension&lt;Color&gt; returns a typed Color, so callers can assign
    /// TextColor directly.
    /// </summary>
    private static Color RdsColor(RdsColors color) =>
        ((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(null);

    /// <summary>
    /// This passes null as the service provider, so it only works for extensions that resolve their
    /// value without one.
    /// </summary>
    private static object ProvideRdsValue(IMarkupExtension extension) => extension.ProvideValue(null);
}
