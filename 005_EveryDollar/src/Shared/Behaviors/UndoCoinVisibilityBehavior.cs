/*
 * Shows and hides a view at once, without animation. Showing resets scale to 1 and opacity to 0.3
 * before making the view visible. Hiding only clears IsVisible.
 */
using EveryDollar;
using EveryDollar.Domains.Transactions;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.Behaviors;

public class UndoCoinVisibilityBehavior : VisibilityBehaviorBase
{
    protected override Task AnimateInAsync(View view)
    {
        view.Scale = 1;
        view.Opacity = 0.3;
        view.IsVisible = true;

        // Returns an already completed task, so code awaiting it carries on without waiting.
        return Task.CompletedTask;
    }

    protected override Task AnimateOutAsync(View view)
    {
        view.IsVisible = false;
        return Task.CompletedTask;
    }
}
