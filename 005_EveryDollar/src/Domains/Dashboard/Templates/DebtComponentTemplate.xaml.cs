/*
 * Builds the dashboard's debt card in code: a title, the paid-off amount, a payoff progress bar, a
 * range from $0 to the total debt, and a bound list of debts, all bound to a
 * DebtComponentViewModel through the inherited binding context. Each section is a grid holding its
 * real content and a shimmer placeholder in the same cell. The content binds visibility to the
 * inverse of IsLoading and the shimmer binds to IsLoading directly, so only one of each pair shows
 * at a time. The whole card hides while HasDebt is false.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Converters;
using EveryDollar.Shared.Controls;
using EveryDollar.Domains.Dashboard.ViewModels.Components;
using EveryDollar.Shared.Controls.Progress;
using EveryDollar.Shared.Converters;
using EveryDollar.Shared.DebtSnowball.Converters;
using EveryDollar.Shared.DebtSnowball.Models;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Syncfusion.Maui.ProgressBar;
using Syncfusion.Maui.Shimmer;
using Color = Microsoft.Maui.Graphics.Color;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Dashboard.Templates;

public partial class DebtComponentTemplate : LorrivikCard
{
	private const RdsColors CardBackgroundColor = RdsColors.White;
	private const RdsColors PrimaryTextColor = RdsColors.Grey900;
	private const RdsColors SecondaryTextColor = RdsColors.Grey600;
	private const RdsColors MutedFillColor = RdsColors.Grey200;
	private const RdsColors ProgressFillColor = RdsColors.Green700;

	private const RdsFontFamily BodyFont = RdsFontFamily.Gibson_Regular;
	private const RdsFontFamily HeadingFont = RdsFontFamily.Gibson_Medium;
	private const RdsFontFamily DisplayFont = RdsFontFamily.Gibson_SemiBold;

	private const RdsFontSize BodyFontSize = RdsFontSize.Size200;
	private const RdsFontSize HeadingFontSize = RdsFontSize.Size500;

	private const RdsLineHeight DisplayLineHeight = RdsLineHeight.Tight;
	private const RdsLineHeight BodyLineHeight = RdsLineHeight.Loose;

	private DebtComponentTemplate DebtsDashboardRef;
	private VerticalStackLayout DebtsStackLayout;

	public DebtComponentTemplate()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Builds the visual tree by hand instead of from markup. It registers the card and
	/// DebtsStackLayout in a name scope, reusing any scope already attached, so name lookups find
	/// them. The debt item template goes into Resources before the list reads it back by key.
	/// </summary>
	private void InitializeComponent()
	{
		DebtsDashboardRef = this;
		DebtsStackLayout = new VerticalStackLayout { Spacing = 16 };

		var nameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new Microsoft.Maui.Controls.Internals.NameScope();
		Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("DebtsDashboardRef", this);
		nameScope.RegisterName("DebtsStackLayout", DebtsStackLayout);

		Padding = new Thickness(24);
		BackgroundColor = RdsColor(CardBackgroundColor);
		this.SetBinding(IsVisibleProperty, nameof(DebtComponentViewModel.HasDebt));
		StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8) };
		Resources.Add("DebtsKey", new DataTemplate(CreateDebtItemView));

		var titleLabel = new Label
		{
			HeightRequest = 24,
			FontFamily = RdsFont(HeadingFont),
			FontSize = RdsFontSizeValue(HeadingFontSize),
			Text = "Debt",
			TextColor = RdsColor(PrimaryTextColor),
			VerticalTextAlignment = TextAlignment.Start
		};
		Grid.SetRow(titleLabel, 0);
		titleLabel.SetBinding(IsVisibleProperty, NotLoadingBinding());

		var headerGrid = new Grid { Margin = new Thickness(0, 0, 0, 7) };
		headerGrid.Children.Add(titleLabel);
		headerGrid.Children.Add(CreateLoadingShimmer(24, CreateSkeletonBox(54, 24, 12)));

		var paidOffAmountSpan = new Span
		{
			FontFamily = RdsFont(DisplayFont),
			FontSize = 32,
			LineHeight = RdsLineHeightValue(DisplayLineHeight),
			TextColor = RdsColor(PrimaryTextColor)
		};
		paidOffAmountSpan.SetBinding(Span.TextProperty, nameof(DebtComponentViewModel.TotalPaidOffDebtText));

		var paidOffLabel = new Label
		{
			FormattedText = new FormattedString
			{
				Spans =
				{
					paidOffAmountSpan,
					new Span
					{
						FontFamily = RdsFont(BodyFont),
						FontSize = RdsFontSizeValue(BodyFontSize),
						LineHeight = RdsLineHeightValue(BodyLineHeight),
						Text = " paid off",
						TextColor = RdsColor(SecondaryTextColor)
					},
					new Span()
				}
			}
		};
		Grid.SetRow(paidOffLabel, 0);
		paidOffLabel.SetBinding(IsVisibleProperty, NotLoadingBinding());

		var paidOffGrid = new Grid
		{
			Margin = new Thickness(0, 0, 0, 7),
			Padding = new Thickness(0, 8, 0, 0),
			HeightRequest = 40
		};
		paidOffGrid.Children.Add(paidOffLabel);
		paidOffGrid.Children.Add(CreateLoadingShimmer(32, CreateSkeletonBox(180, 32, 16)));

		var payoffProgressBar = new BudgetItemLinearProgressBar
		{
			ProgressCornerRadius = new CornerRadius(9),
			ProgressFill = RdsColor(ProgressFillColor),
			ProgressHeight = 18,
			TrackCornerRadius = new CornerRadius(9),
			TrackFill = RdsColor(MutedFillColor),
			TrackHeight = 18
		};
		Grid.SetRow(payoffProgressBar, 0);
		payoffProgressBar.SetBinding(IsVisibleProperty, NotLoadingBinding());
		payoffProgressBar.SetBinding(ProgressBarBase.ProgressProperty, nameof(DebtComponentViewModel.TotalPayoffProgress));

		var progressShimmer = CreateLoadingShimmer(18, new BoxView
		{
			HeightRequest = 18,
			CornerRadius = new CornerRadius(9),
			HorizontalOptions = LayoutOptions.Fill
		});
		progressShimmer.HorizontalOptions = LayoutOptions.Fill;
		progressShimmer.VerticalOptions = LayoutOptions.Fill;

		var progressGrid = new Grid
		{
			RowDefinitions = new RowDefinitionCollection(new RowDefinition(new GridLength(18)))
		};
		progressGrid.Children.Add(payoffProgressBar);
		progressGrid.Children.Add(progressShimmer);

		var totalDebtLabel = new Label
		{
			FontFamily = RdsFont(BodyFont),
			FontSize = RdsFontSizeValue(BodyFontSize),
			LineHeight = RdsLineHeightValue(BodyLineHeight),
			TextColor = RdsColor(SecondaryTextColor)
		};
		totalDebtLabel.SetBinding(Label.TextProperty, nameof(DebtComponentViewModel.TotalDebtText));

		var totalsLayout = new FlexLayout
		{
			JustifyContent = FlexJustify.SpaceBetween,
			Children =
			{
				new Label
				{
					FontFamily = RdsFont(BodyFont),
					FontSize = RdsFontSizeValue(BodyFontSize),
					LineHeight = RdsLineHeightValue(BodyLineHeight),
					Text = "$0",
					TextColor = RdsColor(SecondaryTextColor)
				},
				totalDebtLabel
			}
		};
		Grid.SetRow(totalsLayout, 0);
		totalsLayout.SetBinding(IsVisibleProperty, NotLoadingBinding());

		var totalsGrid = new Grid { Margin = new Thickness(0, 0, 0, 21) };
		totalsGrid.Children.Add(totalsLayout);
		totalsGrid.Children.Add(CreateLoadingShimmer(14, CreateSkeletonBox(26, 14, 7)));

		Grid.SetRow(DebtsStackLayout, 0);
		BindableLayout.SetItemTemplate(DebtsStackLayout, (DataTemplate)Resources["DebtsKey"]);
		DebtsStackLayout.SetBinding(BindableLayout.ItemsSourceProperty, nameof(DebtComponentViewModel.Debts));
		DebtsStackLayout.SetBinding(IsVisibleProperty, NotLoadingBinding());

		var debtsShimmer = CreateLoadingShimmer(210, new VerticalStackLayout
		{
			Spacing = 34,
			Children =
			{
				CreateDebtPlaceholderRow(),
				CreateDebtPlaceholderRow(),
				CreateDebtPlaceholderRow()
			}
		});
		debtsShimmer.VerticalOptions = LayoutOptions.Start;

		var debtsGrid = new Grid();
		debtsGrid.Children.Add(DebtsStackLayout);
		debtsGrid.Children.Add(debtsShimmer);

		Content = new VerticalStackLayout
		{
			Spacing = 5,
			Children =
			{
				headerGrid,
				paidOffGrid,
				progressGrid,
				totalsGrid,
				debtsGrid
			}
		};
	}

	/// <summary>
	/// Returns a fresh Binding on each call that inverts IsLoading, so real content appears only
	/// after loading ends.
	/// </summary>
	private static Binding NotLoadingBinding() =>
		new Binding(nameof(DebtComponentViewModel.IsLoading), converter: new InvertedBoolConverter());

	/// <summary>
	/// Row 0 places the shimmer in the same cell as its content, so the two overlap. Its visibility
	/// is the direct opposite of NotLoadingBinding.
	/// </summary>
	private static SfShimmer CreateLoadingShimmer(double heightRequest, View customView)
	{
		var shimmer = new SfShimmer
		{
			HeightRequest = heightRequest,
			Fill = RdsColor(MutedFillColor),
			Opacity = 0.5,
			WaveColor = RdsColor(CardBackgroundColor),
			CustomView = customView
		};
		Grid.SetRow(shimmer, 0);
		shimmer.SetBinding(IsVisibleProperty, nameof(DebtComponentViewModel.IsLoading));
		return shimmer;
	}

	/// <summary>
	/// Fixed-size rounded bar standing in for text. For example, (54, 24, 12) makes a bar as tall
	/// as the title whose ends are fully round, because the radius is half the height.
	/// </summary>
	private static BoxView CreateSkeletonBox(double width, double height, double cornerRadius)
	{
		var box = new BoxView
		{
			WidthRequest = width,
			HeightRequest = height,
			CornerRadius = new CornerRadius(cornerRadius),
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(box, 0);
		Grid.SetColumnSpan(box, 2);
		return box;
	}

	/// <summary>
	/// Mimics one debt row: a 40x40 circle, round because its radius of 20 is half the size,
	/// followed by two stacked bars. The debts shimmer repeats it three times.
	/// </summary>
	private static HorizontalStackLayout CreateDebtPlaceholderRow()
	{
		return new HorizontalStackLayout
		{
			Children =
			{
				new BoxView
				{
					Margin = new Thickness(0, 0, 12, 0),
					WidthRequest = 40,
					HeightRequest = 40,
					CornerRadius = new CornerRadius(20),
					HorizontalOptions = LayoutOptions.Center
				},
				new VerticalStackLayout
				{
					Margin = new Thickness(0, 6, 0, 0),
					Spacing = 6,
					Children =
					{
						new BoxView
						{
							WidthRequest = 220,
							HeightRequest = 16,
							CornerRadius = new CornerRadius(8),
							HorizontalOptions = LayoutOptions.Start
						},
						new BoxView
						{
							WidthRequest = 60,
							HeightRequest = 14,
							CornerRadius = new CornerRadius(7),
							HorizontalOptions = LayoutOptions.Start
						}
					}
				}
			}
		};
	}

	/// <summary>
	/// Resolves a design-system token by calling the markup extension's ProvideValue directly with
	/// no service provider; the three helpers below do the same for fonts, sizes and line heights.
	/// </summary>
	private static Color RdsColor(RdsColors color) =>
		((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(null);

	private static string RdsFont(RdsFontFamily fontFamily) =>
		(string)((IMarkupExtension)new RdsExtensions.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null);

	private static double RdsFontSizeValue(RdsFontSize fontSize) =>
		(double)((IMarkupExtension)new RdsExtensions.FontSize { RdsFontSize = fontSize }).ProvideValue(null);

	private static double RdsLineHeightValue(RdsLineHeight lineHeight) =>
		(double)((IMarkupExtension)new RdsExtensions.LineHeight { RdsLineHeight = lineHeight }).ProvideValue(null);
}
