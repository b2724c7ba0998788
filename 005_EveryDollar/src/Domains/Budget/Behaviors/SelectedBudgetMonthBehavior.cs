/*
 * Opens and closes a month-picker dropdown over the budget screen. A tap on the grid's dropdown
 * toggles the picker; a tap on the overlay, or choosing a month, closes it. The isOpen flag
 * records the visible state. The isRunning flag drops any show or hide that arrives while an
 * animation is still playing. Opening quick-hides the coin drawer only when its view model reports
 * IsCoinDrawerOpen as false, and closing always quick-shows it. A month change also records an
 * analytics event that classifies the selected month against the current one.
 */
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Events;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.Behaviors;

public class SelectedBudgetMonthBehavior : Behavior<SelectedBudgetMonthGrid>
{
    const int AnimationDuration = 350;

    public static readonly BindableProperty BudgetOverlayContainerProperty =
        BindableProperty.Create("BudgetOverlayContainer", typeof(Grid), typeof(SelectedBudgetMonthBehavior), null, BindingMode.TwoWay);
    public static readonly BindableProperty BudgetPickerContainerProperty =
        BindableProperty.Create("BudgetPickerContainer", typeof(BudgetPickerContentView), typeof(SelectedBudgetMonthBehavior), null, BindingMode.TwoWay);
    public static readonly BindableProperty BudgetOverlayProperty =
        BindableProperty.Create("BudgetOverlay", typeof(BoxView), typeof(SelectedBudgetMonthBehavior), null, BindingMode.TwoWay);

    /// <summary>
    /// Stays at 0 for the first half of the animation, then jumps to x³: at x=0.5 it is 0.125 and
    /// at x=0.8 it is 0.512, reaching 1 at the end.
    /// </summary>
    static readonly Easing FadeInEasing = new(x => x < 0.5 ? 0 : x * x * x);
    /// <summary>
    /// Follows x³ for the first half (0.125 at x=0.5), then jumps straight to 1, so the fade-out
    /// finishes abruptly at the midpoint.
    /// </summary>
    static readonly Easing FadeOutEasing = new(x => x < 0.5 ? x * x * x : 1);

    /// <summary>
    /// Both dependencies come from the global provider when the behavior is constructed.
    /// </summary>
    readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
    readonly IBudgetsModel budgetsModel = Startup.ServiceProvider.GetRequiredService<IBudgetsModel>();


    bool isOpen;
    /// <summary>
    /// True while a show or hide animation runs; requests arriving then are ignored and isOpen is
    /// left as it was.
    /// </summary>
    bool isRunning;
    SelectedBudgetMonthGrid selectedBudgetMonthGrid;
    TapGestureRecognizer budgetOverlayTapGestureRecognizer;

    public Grid BudgetOverlayContainer
    {
        get => (Grid)GetValue(BudgetOverlayContainerProperty);
        set => SetValue(BudgetOverlayContainerProperty, value);
    }
    public BudgetPickerContentView BudgetPickerContainer
    {
        get => (BudgetPickerContentView)GetValue(BudgetPickerContainerProperty);
        set => SetValue(BudgetPickerContainerProperty, value);
    }
    public BoxView BudgetOverlay
    {
        get => (BoxView)GetValue(BudgetOverlayProperty);
        set => SetValue(BudgetOverlayProperty, value);
    }

    protected override void OnAttachedTo(SelectedBudgetMonthGrid bindable)
    {
        selectedBudgetMonthGrid = bindable;

        selectedBudgetMonthGrid.DropdownTapped += OnSelectedBudgetMonthTapped;

        budgetOverlayTapGestureRecognizer = new TapGestureRecognizer();
        budgetOverlayTapGestureRecognizer.Tapped += OnBudgetOverlayContainerTapped;
        // BudgetOverlayContainer and BudgetPickerContainer must already be set when the behavior
        // attaches, because both are dereferenced here.
        BudgetOverlayContainer.GestureRecognizers.Add(budgetOverlayTapGestureRecognizer);

        BudgetPickerContainer.BudgetChanged += OnBudgetPickerMonthChanged;

        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(SelectedBudgetMonthGrid bindable)
    {
        BudgetPickerContainer.BudgetChanged -= OnBudgetPickerMonthChanged;

        budgetOverlayTapGestureRecognizer.Tapped -= OnBudgetOverlayContainerTapped;
        budgetOverlayTapGestureRecognizer = null;

        selectedBudgetMonthGrid.DropdownTapped -= OnSelectedBudgetMonthTapped;
        selectedBudgetMonthGrid = null;
        base.OnDetachingFrom(bindable);
    }

    async void OnSelectedBudgetMonthTapped(object? sender, EventArgs e)
    {
        if (isOpen)
        {
            await HideBudgetMonthPickerAsync();
        }
        else
        {
            await ShowBudgetMonthPickerAsync();
        }
    }

    async Task ShowBudgetMonthPickerAsync()
    {
        if (isRunning)
        {
            return;
        }
        try
        {
            isRunning = true;
            // isOpen flips before the animations start, so the next dropdown tap is routed to hide
            // even if an animation fails.
            isOpen = true;
            if (!coinDrawerViewModel.IsCoinDrawerOpen)
            {
                coinDrawerViewModel.QuickHideCoinDrawerAsync(this);
            }

            var animations = new List<Task>();
            BudgetOverlayContainer.IsVisible = true;
            // The overlay fades only to half opacity, dimming the content below.
            animations.Add(BudgetOverlay.FadeTo(0.5, AnimationDuration, FadeInEasing));

            BudgetPickerContainer.IsVisible = true;
            // Scrolls to the selected month before the picker is faded in.
            BudgetPickerContainer.ScrollToSelectedItem(true);
            animations.Add(BudgetPickerContainer.TranslateTo(0, 0, AnimationDuration, Easing.CubicInOut));
            animations.Add(BudgetPickerContainer.FadeTo(1, AnimationDuration, FadeInEasing));

            // The rotation is relative and not awaited; it is left out of WhenAll. Show and hide
            // each add 180 degrees, so the chevron returns to its starting orientation after a
            // full open-close cycle.
            selectedBudgetMonthGrid.BudgetSelectChevron.RelRotateTo(180, AnimationDuration, Easing.CubicInOut);

            await Task.WhenAll(animations);
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
        finally
        {
            isRunning = false;
        }
    }

    async Task HideBudgetMonthPickerAsync()
    {
        if (isRunning)
        {
            return;
        }
        try
        {
            isRunning = true;
            isOpen = false;

            coinDrawerViewModel.QuickShowCoinDrawerAsync(this);

            await Task.WhenAll(new List<Task>
            {
                BudgetOverlay.FadeTo(0, AnimationDuration, FadeInEasing),
                BudgetPickerContainer.TranslateTo(0, -12, AnimationDuration, Easing.CubicInOut),
                BudgetPickerContainer.FadeTo(0, AnimationDuration, FadeOutEasing),
                selectedBudgetMonthGrid.BudgetSelectChevron.RelRotateTo(180, AnimationDuration, Easing.CubicInOut)
            });
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
        finally
        {
            // The containers are hidden in finally, so they disappear even when an animation
            // throws.
            BudgetOverlayContainer.IsVisible = false;
            BudgetPickerContainer.IsVisible = false;
            isRunning = false;
        }
    }

    async void OnBudgetOverlayContainerTapped(object? sender, TappedEventArgs tappedEventArgs)
    {
        await HideBudgetMonthPickerAsync();
    }

    async void OnBudgetPickerMonthChanged(object? sender, EventArgs e)
    {
        // The event is sent before hiding, so it is still recorded when an animation in progress
        // causes the hide to be skipped.
        SendMonthChangedEvent();
        await HideBudgetMonthPickerAsync();
    }
    void SendMonthChangedEvent()
    {
        // Today is reduced to the first day of the current month. A SelectedBudgetMonth equal to
        // that sets only CurrentMonth, an earlier value sets PreviousMonth, and a later one sets
        // FutureMonth.
        DateTime today = new(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime selectedDate = budgetsModel.SelectedBudgetMonth;
        new BudgetSelected
        {
            PreviousMonth = selectedDate < today,
            CurrentMonth = selectedDate == today,
            FutureMonth = selectedDate > today
        }.Track();
    }
}
