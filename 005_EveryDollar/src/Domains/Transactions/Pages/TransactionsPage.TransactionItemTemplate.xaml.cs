/*
 * Builds the transactions list row in code. Each row is a virtual cell holding a swipe view, whose
 * right-side item deletes the row, around a transaction view that opens the item on tap. Commands
 * and the multi-select flag bind to the page itself. The row's own binding context is passed as
 * the command parameter, so the page's commands receive the row's item.
 */
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Domains.Transactions.Views;
using EveryDollar.Shared.Behaviors;
using EveryDollar.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Transactions.Pages;

public partial class TransactionsPage : ContentPage
{
    /// <summary>
    /// The factory overload builds a new cell for each row the list asks for, so rows never share
    /// swipe views or behaviors.
    /// </summary>
    private DataTemplate CreateTransactionItemTemplate() => new DataTemplate(CreateTransactionItemCell);

    private VirtualViewCell CreateTransactionItemCell()
    {
        var cell = new VirtualViewCell();

        var swipeView = new SwipeViewExt
        {
            Threshold = 72d
        };
        // Swipe is switched on per row from the item's IsSwipeToDeleteEnabled, so a row whose view
        // model reports false cannot be swiped.
        swipeView.SetBinding(SwipeViewExt.IsSwipeEnabledProperty, new Binding(nameof(ITransactionCellViewModel.IsSwipeToDeleteEnabled)));
        swipeView.Behaviors.Add(new VirtualListSwipeBehavior());

        var deleteItem = new SwipeItemView
        {
            BackgroundColor = new Color(1f, 0.23137255f, 0.1882353f, 1f),
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        // The command comes from the page (source: this), and the "." parameter binding passes the
        // row's binding context to DeleteTransactionCommand.
        deleteItem.SetBinding(SwipeItemView.CommandProperty, new Binding("DeleteTransactionCommand", source: this));
        deleteItem.SetBinding(SwipeItemView.CommandParameterProperty, new Binding("."));

        var deleteLabel = new Label
        {
            FontFamily = (string)((IMarkupExtension)new RdsExtensions.FontFamily { RdsFontFamily = RdsFontFamily.Bold }).ProvideValue(null),
            FontSize = (double)((IMarkupExtension)new RdsExtensions.FontSize { RdsFontSize = RdsFontSize.Small }).ProvideValue(null),
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.NoWrap,
            Text = DeleteAction,
            TextColor = ((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = RdsColors.White }).ProvideValue(null),
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        deleteItem.Content = deleteLabel;
        swipeView.RightItems.Add(deleteItem);

        var itemView = new TransactionItemViewCell();
        // Binds to the page's view model, not the row, so turning on multi-select changes every
        // row together.
        itemView.SetBinding(TransactionItemViewCell.IsSelectEnabledProperty, new Binding("ViewModel.IsMultiSelectEnabled", source: this));
        itemView.SetBinding(TransactionItemViewCell.IsSeparatorVisibleProperty, new Binding("IsNotLastItemInSection", source: cell));

        var tapBehavior = new TapGestureBehavior();
        tapBehavior.SetBinding(TapGestureBehavior.CommandProperty, new Binding("OpenTransactionCommand", source: this));
        tapBehavior.SetBinding(TapGestureBehavior.CommandParameterProperty, new Binding("."));
        // ElementId tags this tap for the analytics behavior.
        tapBehavior.SetValue(AnalyticsBehaviorBase<View>.ElementIdProperty, "TransactionDetail");
        itemView.Behaviors.Add(tapBehavior);

        swipeView.Content = itemView;
        cell.Content = swipeView;
        return cell;
    }
}
