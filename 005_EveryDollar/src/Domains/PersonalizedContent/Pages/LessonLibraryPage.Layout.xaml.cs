/*
 * Builds the lesson library page in code: an intro card, then two collapsible cards that list
 * incomplete and completed units. Each card's header comes from CreateExpanderHeader. It binds a
 * count label to the inherited binding context and binds a tap command to a property on the page
 * itself. The lists take their items from view-model collections and draw each row with a template
 * from UnitTemplateLoader. InitializeComponent keeps the expanders, chevrons and lists in fields
 * and registers the page and the incomplete list in a name scope, so the row templates can reach
 * them by name.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.PersonalizedContent.Models;
using EveryDollar.Domains.PersonalizedContent.ViewModels;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.PersonalizedContent.Pages;

public partial class LessonLibraryPage : ContentPage
{
	/// <summary>
	/// Design tokens that ProvideColor and ApplyTypography turn into concrete colors and font
	/// values while the views are built.
	/// </summary>
	private const RdsColors PageBackgroundColor = RdsColors.Grey100;
	private const RdsColors CardBackgroundColor = RdsColors.White;
	private const RdsColors IntroIconColor = RdsColors.Green800;
	private const RdsColors LabelTextColor = RdsColors.Grey900;
	private const RdsColors ChevronColor = RdsColors.Blue700;

	private const RdsFontFamily BodyFontFamily = RdsFontFamily.Gibson_Regular;
	private const RdsFontFamily HeadingFontFamily = RdsFontFamily.Gibson_Medium;
	private const RdsFontSize BodyFontSize = RdsFontSize.Size200;
	private const RdsFontSize HeadingFontSize = RdsFontSize.Size400;
	private const RdsLineHeight DefaultLineHeight = RdsLineHeight.Loose;

	/// <summary>
	/// These are assigned near the end of InitializeComponent, so they stay null until it has run.
	/// </summary>
	private LessonLibraryPage LessonLibraryPageRef;
	private Expander IncompleteExpanderRef;
	private SvgImage IncompleteLessonExpanderImage;
	private VerticalStackLayout UnitListRef;
	private Expander CompleteExpanderRef;
	private SvgImage CompleteLessonExpanderImage;
	private VerticalStackLayout CompleteUnitRef;

	/// <summary>
	/// The DataTemplate calls this factory each time it creates a row, so each call builds a new
	/// loader.
	/// </summary>
	private object LoadIncompleteUnitTemplate() => new UnitTemplateLoader(this).LoadDataTemplate();

	private object LoadCompleteUnitTemplate() => new UnitTemplateLoader(this).LoadDataTemplate();


	private void InitializeComponent()
	{
		Title = "Lesson Library";
		SetValue(PageAnalytics.CategoryProperty, "PersonalizedContent");
		SetValue(PageAnalytics.ScreenNameProperty, "LessonLibrary");
		BackgroundColor = ProvideColor(PageBackgroundColor);

		var introIcon = new SvgImage
		{
			WidthRequest = 60,
			HeightRequest = 60,
			Source = ImageSource.FromFile("grad_cap"),
		};
		introIcon.SetValue(SvgImage.ColorProperty, ProvideColor(IntroIconColor));
		Grid.SetRowSpan(introIcon, 2);
		Grid.SetColumn(introIcon, 0);

		var introTitle = new Label
		{
			LineBreakMode = LineBreakMode.TailTruncation,
			MaxLines = 1,
			Text = "Lesson Library",
			TextColor = ProvideColor(LabelTextColor),
		};
		ApplyTypography(introTitle, HeadingFontFamily, HeadingFontSize, DefaultLineHeight);
		Grid.SetRow(introTitle, 0);
		Grid.SetColumn(introTitle, 1);

		var introText = new Label
		{
			Text = "Missed a lesson? Want to run through one again? You've come to the right place!",
			TextColor = ProvideColor(LabelTextColor),
		};
		ApplyTypography(introText, BodyFontFamily, BodyFontSize, DefaultLineHeight);
		Grid.SetRow(introText, 1);
		Grid.SetColumn(introText, 1);

		var introGrid = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star),
			},
			ColumnSpacing = 24,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
			},
			RowSpacing = 4,
		};
		introGrid.Children.Add(introIcon);
		introGrid.Children.Add(introTitle);
		introGrid.Children.Add(introText);

		var introCard = new LorrivikCard
		{
			Margin = new Thickness(0, 0, 0, 8),
			Padding = new Thickness(16),
			BackgroundColor = ProvideColor(CardBackgroundColor),
			Content = introGrid,
		};

		var incompleteHeader = CreateExpanderHeader(
			"Incomplete Lessons",
			nameof(ILessonLibraryViewModel.IncompleteUnitsCount),
			"IncomepleteToggleExapanderTappedCommand",
			"IncompleteExpanderRef",
			"chevron_up",
			out var incompleteChevron);

		var incompleteList = new VerticalStackLayout();
		incompleteList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(ILessonLibraryViewModel.IncompleteUnits));
		BindableLayout.SetItemTemplate(incompleteList, new DataTemplate(LoadIncompleteUnitTemplate));

		var incompleteExpander = new Expander
		{
			IsExpanded = true,
			Header = incompleteHeader,
			Content = incompleteList,
		};

		var incompleteCard = new LorrivikCard
		{
			Padding = new Thickness(12),
			BackgroundColor = ProvideColor(CardBackgroundColor),
			Content = incompleteExpander,
		};

		var completeHeader = CreateExpanderHeader(
			"Completed Lessons",
			nameof(ILessonLibraryViewModel.CompletedUnitsCount),
			"CompleteToggleExapanderTappedCommand",
			"CompleteExpander",
			"chevron_down",
			out var completeChevron);

		var completeList = new VerticalStackLayout();
		completeList.SetBinding(BindableLayout.ItemsSourceProperty, nameof(ILessonLibraryViewModel.CompletedUnits));
		BindableLayout.SetItemTemplate(completeList, new DataTemplate(LoadCompleteUnitTemplate));

		var completeExpander = new Expander
		{
			Header = completeHeader,
			Content = completeList,
		};

		var completeCard = new LorrivikCard
		{
			Padding = new Thickness(16),
			BackgroundColor = ProvideColor(CardBackgroundColor),
			Content = completeExpander,
		};

		var stack = new VerticalStackLayout
		{
			Margin = new Thickness(16),
			Spacing = 12,
		};
		stack.Children.Add(introCard);
		stack.Children.Add(incompleteCard);
		stack.Children.Add(completeCard);

		LessonLibraryPageRef = this;
		IncompleteExpanderRef = incompleteExpander;
		IncompleteLessonExpanderImage = incompleteChevron;
		UnitListRef = incompleteList;
		CompleteExpanderRef = completeExpander;
		CompleteLessonExpanderImage = completeChevron;
		CompleteUnitRef = completeList;

		// The row templates find the page's command and the list by these names.
		INameScope nameScope = new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName(nameof(LessonLibraryPageRef), this);
		nameScope.RegisterName(nameof(UnitListRef), incompleteList);

		Content = new ScrollView { Content = stack };
	}

	private Grid CreateExpanderHeader(string title, string countPath, string commandPath, string elementId, string chevronSource, out SvgImage chevron)
	{
		var header = new Grid
		{
			Padding = new Thickness(0, 0, 0, 8),
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star),
			},
			ColumnSpacing = 4,
		};

		var tapBehavior = new TapGestureBehavior();
		// The page is the source here, so commandPath must name a property on the page, not one on
		// the view model held in BindingContext.
		tapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding(commandPath, source: this));
		tapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, elementId);
		header.Behaviors.Add(tapBehavior);

		var titleLabel = new Label
		{
			Text = title,
			TextColor = ProvideColor(LabelTextColor),
		};
		ApplyTypography(titleLabel, HeadingFontFamily, HeadingFontSize, DefaultLineHeight);
		Grid.SetColumn(titleLabel, 0);

		var countLabel = new Label
		{
			TextColor = ProvideColor(LabelTextColor),
		};
		ApplyTypography(countLabel, HeadingFontFamily, HeadingFontSize, DefaultLineHeight);
		// This binding has no explicit source, so the path resolves against the binding context
		// the header inherits, e.g. IncompleteUnitsCount.
		countLabel.SetBinding(Label.TextProperty, countPath);
		Grid.SetColumn(countLabel, 1);

		// Handed back through the out parameter so InitializeComponent can keep it in a field.
		chevron = new SvgImage
		{
			WidthRequest = 16,
			HeightRequest = 16,
			Source = ImageSource.FromFile(chevronSource),
			HorizontalOptions = LayoutOptions.End,
		};
		chevron.SetValue(SvgImage.ColorProperty, ProvideColor(ChevronColor));
		Grid.SetColumn(chevron, 2);

		header.Children.Add(titleLabel);
		header.Children.Add(countLabel);
		header.Children.Add(chevron);
		return header;
	}

	private static Color ProvideColor(RdsColors color)
	{
		// Runs the design system's markup extension directly, passing a null service provider,
		// instead of going through XAML.
		return ((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(null);
	}

	private static void ApplyTypography(Label label, RdsFontFamily fontFamily, RdsFontSize fontSize, RdsLineHeight lineHeight)
	{
		label.SetValue(Label.FontFamilyProperty, ((IMarkupExtension)new RdsExtensions.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null));
		// ProvideValue returns object, so the result is unboxed to double; any other boxed type
		// would throw InvalidCastException here.
		label.FontSize = (double)((IMarkupExtension)new RdsExtensions.FontSize { RdsFontSize = fontSize }).ProvideValue(null);
		label.LineHeight = (double)((IMarkupExtension)new RdsExtensions.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);
	}
}
