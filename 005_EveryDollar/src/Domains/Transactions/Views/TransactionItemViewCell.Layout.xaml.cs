/*
 * Builds one transaction row in code. InitializeComponent creates a checkbox, a date badge,
 * merchant and amount labels, a details row with bank account, allocation and suggestion pills,
 * and a separator, and binds each one to the row's data context. Four elements are registered by
 * name and kept in fields. The static helpers turn design-system color, font and size tokens into
 * concrete values by calling their markup extensions directly.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Syncfusion.Maui.Buttons;
using Color = Microsoft.Maui.Graphics.Color;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Transactions.Views
{
    public partial class TransactionItemViewCell : Grid
    {
        // Named elements of the code-built InitializeComponent below.
        private TransactionItemViewCell TransactionItemGridRef;
        private SfCheckBox TransactionCheckbox;
        private Label TransactionMerchantLabelRef;
        private Border SuggestedBorderRef;

        /// <summary>
        /// Reuses any name scope already attached to this grid, so the names go into that scope
        /// rather than a new one.
        /// </summary>
        private void InitializeComponent()
        {
            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);

            var transactionCheckbox = new SfCheckBox();
            var dateCoin = new DateCoinGrid();
            var merchantLabel = new Label();
            var amountLabel = new Label();
            var detailsGrid = new Grid();
            var bankAccountGrid = new Grid();
            var bankAccountNameLabel = new Label();
            var bankAccountLast4Label = new Label();
            var allocationsLabel = new Label();
            var suggestionBorder = new Border();
            var suggestionButton = new Button();
            var suggestedBorder = new Border();
            var suggestedButton = new Button();
            var separator = new Separator();

            RegisterElementName(nameScope, "TransactionItemGridRef", this);
            RegisterElementName(nameScope, "TransactionCheckbox", transactionCheckbox);
            RegisterElementName(nameScope, "TransactionMerchantLabelRef", merchantLabel);
            RegisterElementName(nameScope, "SuggestedBorderRef", suggestedBorder);

            TransactionItemGridRef = this;
            TransactionCheckbox = transactionCheckbox;
            TransactionMerchantLabelRef = merchantLabel;
            SuggestedBorderRef = suggestedBorder;

            Padding = new Thickness(8, 16, 16, 0);
            SetBinding(AutomationIdProperty, new Binding("Merchant", stringFormat: "{0}Transaction"));
            BackgroundColor = RdsColor(RdsColors.White);
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto));
            ColumnSpacing = 8;
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(9)));
            RowSpacing = 8;

            // Selection checkbox
            Grid.SetRow(transactionCheckbox, 0);
            Grid.SetRowSpan(transactionCheckbox, 2);
            Grid.SetColumn(transactionCheckbox, 0);
            transactionCheckbox.Margin = new Thickness(-4, -24, 0, 0);
            transactionCheckbox.AutomationId = "TransactionCheckbox";
            transactionCheckbox.SetValue(ToggleButton.CheckedColorProperty, RdsColor(RdsColors.Blue700));
            transactionCheckbox.SetValue(SfCheckBox.CornerRadiusProperty, new CornerRadius(50));
            transactionCheckbox.InputTransparent = true;
            transactionCheckbox.SetBinding(SfCheckBox.IsCheckedProperty, new Binding("IsSelected"));
            transactionCheckbox.ScaleX = 1.25;
            transactionCheckbox.ScaleY = 1.25;
            transactionCheckbox.SetValue(ToggleButton.StrokeThicknessProperty, 1d);
            transactionCheckbox.SetValue(SfCheckBox.TickColorProperty, RdsColor(RdsColors.White));
            transactionCheckbox.SetValue(ToggleButton.UncheckedColorProperty, RdsColor(RdsColors.Grey400));
            Children.Add(transactionCheckbox);

            // Date badge
            Grid.SetRow(dateCoin, 0);
            Grid.SetRowSpan(dateCoin, 2);
            Grid.SetColumn(dateCoin, 1);
            Children.Add(dateCoin);

            // Merchant
            Grid.SetRow(merchantLabel, 0);
            merchantLabel.SetBinding(Grid.RowSpanProperty, new Binding("RowSpan"));
            Grid.SetColumn(merchantLabel, 2);
            merchantLabel.AutomationId = "TransactionMerchant";
            merchantLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Regular));
            merchantLabel.FontSize = RdsSize(RdsFontSize.Size400);
            merchantLabel.LineBreakMode = LineBreakMode.TailTruncation;
            merchantLabel.SetBinding(Label.TextProperty, new Binding("Merchant"));
            merchantLabel.TextColor = RdsColor(RdsColors.Grey800);
            merchantLabel.VerticalOptions = LayoutOptions.Center;

            var merchantWithoutAllocationsTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("HasAllocations"),
                Value = "false"
            };
            merchantWithoutAllocationsTrigger.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = RdsFont(RdsFontFamily.Gibson_SemiBold) });
            merchantLabel.Triggers.Add(merchantWithoutAllocationsTrigger);

            var merchantWithAllocationsTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("HasAllocations"),
                Value = "True"
            };
            merchantWithAllocationsTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = RdsColor(RdsColors.Grey500) });
            merchantLabel.Triggers.Add(merchantWithAllocationsTrigger);
            Children.Add(merchantLabel);

            // Amount
            Grid.SetRow(amountLabel, 0);
            amountLabel.SetBinding(Grid.RowSpanProperty, new Binding("RowSpan"));
            Grid.SetColumn(amountLabel, 3);
            amountLabel.AutomationId = "TransactionAmount";
            amountLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Regular));
            amountLabel.FontSize = RdsSize(RdsFontSize.Size400);
            amountLabel.HorizontalTextAlignment = TextAlignment.End;
            var currencyConverter = (IValueConverter)((IMarkupExtension)new CurrencyConverter()).ProvideValue(null);
            amountLabel.SetBinding(Label.TextProperty, new Binding("Amount", converter: currencyConverter, converterParameter: CurrencyConverterMode.PositiveAndNegative));
            amountLabel.TextColor = RdsColor(RdsColors.Grey800);
            amountLabel.VerticalOptions = LayoutOptions.Center;

            var amountWithAllocationsTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("HasAllocations"),
                Value = "true"
            };
            amountWithAllocationsTrigger.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = RdsFont(RdsFontFamily.Gibson_Regular) });
            amountLabel.Triggers.Add(amountWithAllocationsTrigger);

            var incomeTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsExpense"),
                Value = "false"
            };
            incomeTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = RdsColor(RdsColors.Green700) });
            amountLabel.Triggers.Add(incomeTrigger);
            Children.Add(amountLabel);

            // Details row
            Grid.SetRow(detailsGrid, 1);
            Grid.SetColumn(detailsGrid, 2);
            Grid.SetColumnSpan(detailsGrid, 2);
            detailsGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto));

            // Source bank account
            Grid.SetColumn(bankAccountGrid, 0);
            bankAccountGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto));
            bankAccountGrid.ColumnSpacing = 4;
            bankAccountGrid.SetBinding(IsVisibleProperty, new Binding("ShowSourceBankAccount"));
            bankAccountGrid.HorizontalOptions = LayoutOptions.Start;
            bankAccountGrid.VerticalOptions = LayoutOptions.Center;

            Grid.SetColumn(bankAccountNameLabel, 0);
            bankAccountNameLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Regular));
            bankAccountNameLabel.FontSize = RdsSize(RdsFontSize.Size200);
            bankAccountNameLabel.LineBreakMode = LineBreakMode.TailTruncation;
            bankAccountNameLabel.SetBinding(Label.TextProperty, new Binding("SourceBankAccountName"));
            bankAccountNameLabel.TextColor = RdsColor(RdsColors.Grey700);
            bankAccountNameLabel.VerticalOptions = LayoutOptions.Center;
            bankAccountGrid.Children.Add(bankAccountNameLabel);

            Grid.SetColumn(bankAccountLast4Label, 1);
            bankAccountLast4Label.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Regular));
            bankAccountLast4Label.FontSize = RdsSize(RdsFontSize.Size200);
            bankAccountLast4Label.SetBinding(Label.TextProperty, new Binding("SourceBankAccountLast4"));
            bankAccountLast4Label.TextColor = RdsColor(RdsColors.Grey700);
            bankAccountLast4Label.VerticalOptions = LayoutOptions.Center;
            bankAccountGrid.Children.Add(bankAccountLast4Label);
            detailsGrid.Children.Add(bankAccountGrid);

            // Allocations
            Grid.SetColumn(allocationsLabel, 0);
            allocationsLabel.AutomationId = "TransactionAllocations";
            allocationsLabel.SetValue(Label.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Medium));
            allocationsLabel.FontSize = RdsSize(RdsFontSize.Size400);
            allocationsLabel.SetBinding(IsVisibleProperty, new Binding("HasAllocations"));
            allocationsLabel.LineBreakMode = LineBreakMode.TailTruncation;
            allocationsLabel.SetBinding(Label.TextProperty, new Binding("AllocationListText"));
            allocationsLabel.TextColor = RdsColor(RdsColors.Blue700);
            detailsGrid.Children.Add(allocationsLabel);

            // Suggestion
            Grid.SetColumn(suggestionBorder, 1);
            suggestionBorder.WidthRequest = 125;
            suggestionBorder.HeightRequest = 30;
            suggestionBorder.SetBinding(IsVisibleProperty, new Binding("ShowSuggestion"));
            suggestionBorder.Stroke = RdsColor(RdsColors.Blue700);
            suggestionBorder.StrokeDashArray = new DoubleCollection { 4, 4 };
            suggestionBorder.StrokeDashOffset = 1;
            suggestionBorder.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) };
            suggestionBorder.StrokeThickness = 2;
            suggestionBorder.HorizontalOptions = LayoutOptions.End;

            suggestionButton.Padding = new Thickness(0, 0, 0, 3);
            suggestionButton.SetValue(ButtonAnalytics.ElementIdProperty, "TransactionSuggestion");
            suggestionButton.BackgroundColor = RdsColor(RdsColors.White);
            suggestionButton.SetBinding(Button.CommandProperty, new Binding("SuggestionTappedCommand", source: this));
            suggestionButton.SetValue(Button.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Medium));
            suggestionButton.LineBreakMode = LineBreakMode.TailTruncation;
            suggestionButton.SetBinding(Button.TextProperty, new Binding("Suggestion.BudgetItemName", stringFormat: "+ {0}") { FallbackValue = "" });
            suggestionButton.TextColor = RdsColor(RdsColors.Blue700);
            suggestionBorder.Content = suggestionButton;
            detailsGrid.Children.Add(suggestionBorder);

            // Accepted suggestion
            Grid.SetColumn(suggestedBorder, 1);
            suggestedBorder.WidthRequest = 125;
            suggestedBorder.HeightRequest = 30;
            suggestedBorder.BackgroundColor = RdsColor(RdsColors.Blue700);
            suggestedBorder.IsVisible = false;
            suggestedBorder.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(20) };

            suggestedButton.Padding = new Thickness(0, 0, 0, 3);
            suggestedButton.BackgroundColor = RdsColor(RdsColors.Blue700);
            suggestedButton.SetValue(Button.FontFamilyProperty, RdsFont(RdsFontFamily.Gibson_Medium));
            suggestedButton.LineBreakMode = LineBreakMode.TailTruncation;
            suggestedButton.SetBinding(Button.TextProperty, new Binding("Suggestion.BudgetItemName", stringFormat: "+ {0}") { FallbackValue = "" });
            suggestedButton.TextColor = RdsColor(RdsColors.White);
            suggestedBorder.Content = suggestedButton;
            detailsGrid.Children.Add(suggestedBorder);
            Children.Add(detailsGrid);

            // Separator
            Grid.SetRow(separator, 2);
            Grid.SetColumnSpan(separator, 4);
            separator.Margin = new Thickness(8, 8, 0, 0);
            separator.HeightRequest = 1;
            separator.SetBinding(IsVisibleProperty, new Binding("IsSeparatorVisible", source: this));
            separator.SetValue(Separator.ColorProperty, RdsColor(RdsColors.Grey200));
            Children.Add(separator);
        }

        /// <summary>
        /// StyleId is set only when it is null, so an existing StyleId is kept.
        /// </summary>
        private static void RegisterElementName(INameScope nameScope, string name, Element element)
        {
            nameScope.RegisterName(name, element);
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
        }

        private static Color RdsColor(RdsColors color)
        {
            return ((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(null);
        }

        private static object RdsFont(RdsFontFamily fontFamily)
        {
            return ((IMarkupExtension)new RdsExtensions.FontFamily { RdsFontFamily = fontFamily }).ProvideValue(null);
        }

        /// <summary>
        /// The cast to double throws if the extension returns any other type.
        /// </summary>
        private static double RdsSize(RdsFontSize fontSize)
        {
            return (double)((IMarkupExtension)new RdsExtensions.FontSize { RdsFontSize = fontSize }).ProvideValue(null);
        }
    }
}
