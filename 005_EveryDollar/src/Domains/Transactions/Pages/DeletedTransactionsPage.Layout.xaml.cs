/*
 * Builds the deleted-transactions page in code: a title bar whose header and select toggle bind to
 * view-model properties, then an empty view, a grouped list, a restore bar shown during
 * multi-select, and a hidden busy overlay. Design-system values are resolved through the two
 * helpers.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using CommunityToolkit.Maui.Converters;
using EveryDollar.Shared.Controls;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using EveryDollar.Domains.Transactions.Views;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Styles;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Transactions.Pages
{
	public partial class DeletedTransactionsPage : ContentPage
	{
		/// <summary>
		/// The restore button's command binds to the page itself rather than the binding context,
		/// and RestoreIndicatorGrid starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			DeletedTransactionsPageName = this;
			if (StyleId == null)
				StyleId = "DeletedTransactionsPageName";

			SetValue(PageAnalytics.CategoryProperty, "Transactions");
			SetValue(PageAnalytics.ScreenNameProperty, "DeletedTransactions");
			SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
			SetValue(Element.AutomationIdProperty, "DeletedTransactionsPage");
			SetValue(VisualElement.BackgroundColorProperty, ProvideValue(new Colors { Color = RdsColors.Page }));

			// Title view
			var titleGrid = new Grid();
			titleGrid.SetValue(Grid.RowProperty, 0);
			titleGrid.SetValue(VisualElement.HeightRequestProperty, 48d);
			titleGrid.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsInputEnabled"));

			var headerLabel = new CenteredTitleViewLabel();
			headerLabel.SetValue(Grid.ColumnProperty, 0);
			headerLabel.SetValue(View.MarginProperty, new Thickness(-72d, 0d, 0d, 0d));
			headerLabel.SetValue(Element.AutomationIdProperty, "TransactionsHeader");
			headerLabel.SetValue(Label.TextProperty, "Deleted");
			var selectedCountTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("SelectedCount", converter: new IntToBoolConverter()),
				Value = "true"
			};
			selectedCountTrigger.Setters.Add(new Setter
			{
				Property = Label.TextProperty,
				Value = new Binding("SelectedCount", stringFormat: "Deleted ({0})")
			});
			headerLabel.Triggers.Add(selectedCountTrigger);
			titleGrid.Children.Add(headerLabel);

			var selectLabel = new Label();
			selectLabel.SetValue(Grid.ColumnProperty, 0);
			selectLabel.SetValue(Label.PaddingProperty, new Thickness(16d, 0d));
			selectLabel.SetValue(Element.AutomationIdProperty, "SelectOrDoneButton");
			selectLabel.SetValue(Label.FontFamilyProperty, ProvideObject(new FontFamily { RdsFontFamily = RdsFontFamily.Default }));
			var fontSize = ProvideObject(new FontSize { RdsFontSize = RdsFontSize.L });
			selectLabel.SetValue(Label.FontSizeProperty, fontSize is BindingBase ? fontSize : (object)(double)fontSize);
			selectLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("GroupedDeletedTransactions.Count", converter: new IntToBoolConverter()));
			selectLabel.SetBinding(Label.TextProperty, new Binding("SelectText"));
			selectLabel.SetValue(Label.TextColorProperty, ProvideValue(new Colors { Color = RdsColors.Brand }));
			selectLabel.SetValue(Label.TextTransformProperty, TextTransform.None);
			selectLabel.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
			selectLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
			var selectTapBehavior = new TapGestureBehavior();
			selectTapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("ToggleMultiSelectCommand"));
			selectTapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "DeletedSelectMode");
			selectLabel.Behaviors.Add(selectTapBehavior);
			titleGrid.Children.Add(selectLabel);

			SetValue(Shell.TitleViewProperty, titleGrid);

			// Page content
			var contentGrid = new Grid();
			contentGrid.SetValue(Microsoft.Maui.Controls.Layout.PaddingProperty, new Thickness(16d, 0d));
			contentGrid.SetValue(VisualElement.BackgroundColorProperty, ProvideValue(new Colors { Color = RdsColors.Grey_100 }));
			contentGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star)));
			contentGrid.SetValue(Grid.RowSpacingProperty, 0d);

			var emptyView = new DeletedTransactionsEmptyView();
			emptyView.SetValue(Grid.RowProperty, 0);
			emptyView.SetBinding(VisualElement.IsVisibleProperty, new Binding("GroupedDeletedTransactions", converter: new IsListNullOrEmptyConverter()));
			contentGrid.Children.Add(emptyView);

			var collectionView = new CollectionView();
			collectionView.SetValue(Grid.RowProperty, 1);
			collectionView.SetValue(GroupableItemsView.IsGroupedProperty, true);
			collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("GroupedDeletedTransactions"));
			collectionView.SetValue(GroupableItemsView.GroupHeaderTemplateProperty, new DataTemplate(LoadGroupHeaderTemplate));
			collectionView.SetValue(ItemsView.ItemTemplateProperty, new DataTemplate(LoadItemTemplate));
			collectionView.SetValue(GroupableItemsView.GroupFooterTemplateProperty, new DataTemplate(LoadGroupFooterTemplate));

			var footer = new VerticalStackLayout();
			footer.SetValue(VisualElement.HeightRequestProperty, 72d);
			footer.SetValue(VisualElement.BackgroundColorProperty, ProvideValue(new Colors { Color = RdsColors.Grey_100 }));
			collectionView.SetValue(StructuredItemsView.FooterProperty, footer);
			contentGrid.Children.Add(collectionView);

			// Restore bar
			var restoreGrid = new Grid();
			restoreGrid.SetValue(Grid.RowProperty, 1);
			restoreGrid.SetValue(View.MarginProperty, new Thickness(0d, 0d, 0d, -5d));
			restoreGrid.SetValue(VisualElement.BackgroundProperty, (Brush)ProvideValue(new Colors { Color = RdsColors.Grey_100 }));
			restoreGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMultiSelectEnabled"));
			restoreGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollection(new RowDefinition(new GridLength(72d)), new RowDefinition(new GridLength(1d))));
			restoreGrid.SetValue(Grid.RowSpacingProperty, 0d);
			restoreGrid.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
			restoreGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);

			var restoreButton = new Button();
			restoreButton.SetValue(Grid.RowProperty, 0);
			restoreButton.SetValue(View.MarginProperty, new Thickness(16d, 12d, 8d, 16d));
			restoreButton.SetValue(Element.AutomationIdProperty, "TrackButton");
			restoreButton.SetBinding(Button.CommandProperty, new Binding("RestoreTransactionsCommand", source: this));
			restoreButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("SelectedCount", converter: new IntToBoolConverter()));
			restoreButton.SetValue(VisualElement.StyleProperty, ProvideValue(new Buttons { Style = RdsButtons.Primary }));
			restoreButton.SetValue(Button.TextProperty, "Restore");
			restoreButton.SetValue(Button.TextTransformProperty, TextTransform.None);
			restoreButton.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
			restoreGrid.Children.Add(restoreButton);

			var divider = new BoxView();
			divider.SetValue(Grid.RowProperty, 1);
			divider.SetValue(BoxView.ColorProperty, ProvideValue(new Colors { Color = RdsColors.Grey_300 }));
			restoreGrid.Children.Add(divider);
			contentGrid.Children.Add(restoreGrid);

			// Busy overlay while restoring
			var restoreIndicatorGrid = new Grid();
			RestoreIndicatorGrid = restoreIndicatorGrid;
			if (restoreIndicatorGrid.StyleId == null)
				restoreIndicatorGrid.StyleId = "RestoreIndicatorGrid";
			restoreIndicatorGrid.SetValue(Grid.RowSpanProperty, 2);
			restoreIndicatorGrid.SetValue(VisualElement.IsVisibleProperty, false);

			var overlay = new BoxView();
			overlay.SetValue(VisualElement.OpacityProperty, 0.5);
			overlay.SetValue(BoxView.ColorProperty, ProvideValue(new Colors { Color = RdsColors.Grey_100 }));
			restoreIndicatorGrid.Children.Add(overlay);

			var activityIndicator = new ActivityIndicator();
			activityIndicator.SetValue(ActivityIndicator.IsRunningProperty, true);
			activityIndicator.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
			activityIndicator.SetValue(ActivityIndicator.ColorProperty, ProvideValue(new Colors { Color = RdsColors.Text_Ui_Grey }));
			restoreIndicatorGrid.Children.Add(activityIndicator);
			contentGrid.Children.Add(restoreIndicatorGrid);

			SetValue(ContentPage.ContentProperty, contentGrid);
		}

		private static T ProvideValue<T>(IMarkupExtension<T> extension)
		{
			return extension.ProvideValue(new XamlServiceProvider());
		}

		/// <summary>
		/// Untyped path for extensions whose result may be a BindingBase, so the caller can check
		/// the type before casting, as with the font size.
		/// </summary>
		private static object ProvideObject(IMarkupExtension extension)
		{
			return extension.ProvideValue(new XamlServiceProvider());
		}
	}
}
