/*
 * Builds a dashboard card entirely in code that shows upcoming lessons, switching between shimmer
 * placeholders, the lesson list and a finished-all message. The visibility and items of these
 * parts come from the binding context's IsLoading, NextThreeUnits and IsEmptyState. Each lesson
 * row comes from a DataTemplate factory. The generated GoToUnitCommand navigates to a unit through
 * Shell.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Syncfusion.Maui.Shimmer;
using RdsColorExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using RdsFontFamilyExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using RdsFontSizeExtension = Lorrivik.DesignSystem.Mobile.Extensions.FontSize;
using RdsLineHeightExtension = Lorrivik.DesignSystem.Mobile.Extensions.LineHeight;

namespace EveryDollar.Domains.Dashboard.Templates;

public partial class LessonsComponentTemplate : LorrivikCard
{
	public LessonsComponentTemplate()
	{
        InitializeComponent();
    }

	/// <summary>
	/// Chains to the parameterless constructor so the whole visual tree and its bindings exist
	/// before the view model is assigned.
	/// </summary>
	public LessonsComponentTemplate(ILessonsComponentViewModel viewModel) : this()
	{
        BindingContext = viewModel;
    }

    /// <summary>
    /// Both fields are assigned in InitializeComponent and registered under the same names in the
    /// card's name scope.
    /// </summary>
    private LessonsComponentTemplate LessonsComponentTemplateRef;
    private StackLayout LessonsStackLayout;

    /// <summary>
    /// DataTemplate calls this factory once per item in NextThreeUnits, building a new row each
    /// time from a loader that is given this card.
    /// </summary>
    private object LoadLessonTemplate() => new LessonTemplateLoader(this).LoadDataTemplate();

    /// <summary>
    /// A lesson row's tap: opens the lesson.
    /// </summary>
    [RelayCommand]
    private static async Task GoToUnitAsync(IUnitModel unit)
    {
        // Failures during navigation go to the shared error handler instead of escaping the
        // command. For example, ModuleSlug "budget" and Slug "intro" produce
        // "/UnitPage?ModuleSlug=budget&UnitSlug=intro".
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.GoToAsync($"/UnitPage?{nameof(UnitViewModel.ModuleSlug)}={unit.ModuleSlug}&{nameof(UnitViewModel.UnitSlug)}={unit.Slug}");
        });
    }

    /// <summary>
    /// The title and the list bind IsVisible to the inverse of IsLoading, and their shimmers bind
    /// it to IsLoading, so only one of each pair shows. The empty-state grid shares row 1 with the
    /// list but follows IsEmptyState on its own.
    /// </summary>
    private void InitializeComponent()
    {
        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);

        var lessonsStackLayout = new StackLayout();
        nameScope.RegisterName("LessonsComponentTemplateRef", this);
        nameScope.RegisterName("LessonsStackLayout", lessonsStackLayout);
        LessonsComponentTemplateRef = this;
        LessonsStackLayout = lessonsStackLayout;

        Padding = new Thickness(24);
        BackgroundColor = ProvideColor(RdsColors.White100);
        VerticalOptions = LayoutOptions.Start;
        StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(8) };

        var cardGrid = new Grid
        {
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
        };

        // Header: title, or a small placeholder while loading
        var headerGrid = new Grid { Margin = new Thickness(0, 0, 0, 20) };
        Grid.SetRow(headerGrid, 0);

        var titleLabel = new Label
        {
            HeightRequest = 24,
            FontFamily = ProvideFontFamily(RdsFontFamily.HeadlineBold),
            FontSize = ProvideFontSize(RdsFontSize.Title3),
            Text = "Today",
            TextColor = ProvideColor(RdsColors.NeutralDark100),
            VerticalTextAlignment = TextAlignment.Start
        };
        Grid.SetRow(titleLabel, 0);
        titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: new InvertedBoolConverter()));
        headerGrid.Children.Add(titleLabel);

        var titlePlaceholder = new BoxView
        {
            WidthRequest = 54,
            HeightRequest = 24,
            CornerRadius = new CornerRadius(12),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(titlePlaceholder, 0);
        Grid.SetColumnSpan(titlePlaceholder, 2);

        var titleShimmer = new SfShimmer
        {
            HeightRequest = 24,
            Fill = new SolidColorBrush(ProvideColor(RdsColors.NeutralDark20)),
            Opacity = 0.5,
            WaveColor = ProvideColor(RdsColors.White100),
            CustomView = titlePlaceholder
        };
        Grid.SetRow(titleShimmer, 0);
        titleShimmer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
        headerGrid.Children.Add(titleShimmer);
        cardGrid.Children.Add(headerGrid);

        // Lessons list, or placeholders while loading
        var lessonsGrid = new Grid();
        Grid.SetRow(lessonsGrid, 1);

        Grid.SetRow(lessonsStackLayout, 0);
        lessonsStackLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("NextThreeUnits"));
        lessonsStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: new InvertedBoolConverter()));
        lessonsStackLayout.Spacing = 16;
        BindableLayout.SetItemTemplate(lessonsStackLayout, new DataTemplate(LoadLessonTemplate));
        lessonsGrid.Children.Add(lessonsStackLayout);

        var placeholderRows = new VerticalStackLayout { Spacing = 34 };
        for (var row = 0; row < 3; row++)
        {
            placeholderRows.Children.Add(CreatePlaceholderRow());
        }

        var lessonsShimmer = new SfShimmer
        {
            HeightRequest = 210,
            Fill = new SolidColorBrush(ProvideColor(RdsColors.NeutralDark20)),
            Opacity = 0.5,
            WaveColor = ProvideColor(RdsColors.White100),
            VerticalOptions = LayoutOptions.Start,
            CustomView = placeholderRows
        };
        Grid.SetRow(lessonsShimmer, 0);
        lessonsShimmer.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
        lessonsGrid.Children.Add(lessonsShimmer);
        cardGrid.Children.Add(lessonsGrid);

        // Shown when every lesson is finished
        var emptyContent = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = 12,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
            RowSpacing = 8
        };
        Grid.SetRow(emptyContent, 1);
        emptyContent.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEmptyState"));

        var checkCircleIcon = new SvgImage
        {
            WidthRequest = 40,
            HeightRequest = 40,
            Aspect = Aspect.AspectFit,
            Source = ImageSource.FromFile("lesson_completed"),
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRowSpan(checkCircleIcon, 2);
        Grid.SetColumn(checkCircleIcon, 0);
        emptyContent.Children.Add(checkCircleIcon);

        var emptyContentLabel = new Label
        {
            FontFamily = ProvideFontFamily(RdsFontFamily.DefaultRegular),
            FontSize = ProvideFontSize(RdsFontSize.Callout),
            LineHeight = ProvideLineHeight(RdsLineHeight.MD),
            Text = "You've finished all your\nlessons! 🎉",
            TextColor = ProvideColor(RdsColors.NeutralDark100),
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(emptyContentLabel, 0);
        Grid.SetColumn(emptyContentLabel, 1);
        emptyContent.Children.Add(emptyContentLabel);

        var checkBackLabel = new Label
        {
            FontFamily = ProvideFontFamily(RdsFontFamily.DefaultRegular),
            FontSize = ProvideFontSize(RdsFontSize.Footnote),
            Text = "Check in later for more.",
            TextColor = ProvideColor(RdsColors.NeutralDark60),
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(checkBackLabel, 1);
        Grid.SetColumn(checkBackLabel, 1);
        emptyContent.Children.Add(checkBackLabel);
        cardGrid.Children.Add(emptyContent);

        Content = cardGrid;
    }

    /// <summary>
    /// Mimics one lesson row: a 40×40 circle beside two bars. Three of these rows with spacing 34
    /// fill the 210-high shimmer.
    /// </summary>
    private static HorizontalStackLayout CreatePlaceholderRow()
    {
        var circle = new BoxView
        {
            Margin = new Thickness(0, 0, 12, 0),
            WidthRequest = 40,
            HeightRequest = 40,
            CornerRadius = new CornerRadius(20),
            HorizontalOptions = LayoutOptions.Center
        };

        var lines = new VerticalStackLayout
        {
            Margin = new Thickness(0, 6, 0, 0),
            Spacing = 6
        };
        lines.Children.Add(new BoxView
        {
            WidthRequest = 220,
            HeightRequest = 16,
            CornerRadius = new CornerRadius(8),
            HorizontalOptions = LayoutOptions.Start
        });
        lines.Children.Add(new BoxView
        {
            WidthRequest = 60,
            HeightRequest = 14,
            CornerRadius = new CornerRadius(7),
            HorizontalOptions = LayoutOptions.Start
        });

        var row = new HorizontalStackLayout();
        row.Children.Add(circle);
        row.Children.Add(lines);
        return row;
    }

    /// <summary>
    /// Calls the design-system markup extensions directly with an empty service provider to resolve
    /// tokens outside XAML.
    /// </summary>
    private static Color ProvideColor(RdsColors color) =>
        ((IMarkupExtension<Color>)new RdsColorExtension { Color = color })
            .ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());

    private static string ProvideFontFamily(RdsFontFamily fontFamily) =>
        (string)((IMarkupExtension)new RdsFontFamilyExtension { RdsFontFamily = fontFamily })
            .ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());

    private static double ProvideFontSize(RdsFontSize fontSize) =>
        (double)((IMarkupExtension)new RdsFontSizeExtension { RdsFontSize = fontSize })
            .ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());

    private static double ProvideLineHeight(RdsLineHeight lineHeight) =>
        (double)((IMarkupExtension)new RdsLineHeightExtension { RdsLineHeight = lineHeight })
            .ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
}
