/*
 * Lets an Entry drive the coin drawer through a bindable ShowCoinDrawer flag. Setting the flag to
 * true calls QuickShowCoinDrawerAsync and false calls QuickHideCoinDrawerAsync on the shared coin
 * drawer view model. Neither call is awaited. The behavior copies the Entry's BindingContext and
 * follows later changes to it, so a binding on ShowCoinDrawer resolves against the same data as
 * the Entry.
 */
using System;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Behaviors;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Behaviors;

public class QuickHideCoinDrawerBehavior : Behavior<Entry>
{
    public static readonly BindableProperty ShowCoinDrawerProperty =
        BindableProperty.Create("ShowCoinDrawer",
            typeof(bool),
            typeof(CoinDrawerVisibilityBehavior),
            defaultValue: true,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnShowCoinDrawerChanged);

    private readonly ICoinDrawerViewModel coinDrawer;
    private Entry? view;

    public QuickHideCoinDrawerBehavior()
    {
        // The parameterless constructor, used when the behavior is created from XAML, takes the
        // view model from the app-wide service provider.
        coinDrawer = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
    }

    /// <summary>
    /// Accepts a supplied view model instead of the global provider.
    /// </summary>
    internal QuickHideCoinDrawerBehavior(ICoinDrawerViewModel coinDrawer)
    {
        this.coinDrawer = coinDrawer;
    }

    public bool ShowCoinDrawer
    {
        get => (bool)GetValue(ShowCoinDrawerProperty);
        set => SetValue(ShowCoinDrawerProperty, value);
    }

    protected override void OnAttachedTo(Entry bindable)
    {
        view = bindable;
        // Behaviors do not inherit the host's BindingContext, so it is copied here and refreshed
        // by ViewOnBindingContextChanged.
        BindingContext = view.BindingContext;
        view.BindingContextChanged += ViewOnBindingContextChanged;
        base.OnAttachedTo(bindable);
    }
    protected override void OnDetachingFrom(Entry bindable)
    {
        view!.BindingContextChanged -= ViewOnBindingContextChanged;
        view = null;
        base.OnDetachingFrom(bindable);
    }
    static void OnShowCoinDrawerChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var behaviors = (QuickHideCoinDrawerBehavior)bindable;

        if ((bool)newvalue)
        {
            // The behavior itself is passed as the caller identity to the view model.
            behaviors.coinDrawer.QuickShowCoinDrawerAsync(bindable);
        }
        else
        {
            behaviors.coinDrawer.QuickHideCoinDrawerAsync(bindable);
        }
    }
    void ViewOnBindingContextChanged(object? sender, EventArgs e)
    {
        BindingContext = view!.BindingContext;
    }
}
