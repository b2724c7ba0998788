/*
 * Rx scheduler that runs work on the UI dispatcher. Each Schedule overload runs the action inline
 * when the caller is already on the dispatcher thread and no delay is due; otherwise it posts the
 * action through Dispatch or DispatchDelayed. Every overload returns Disposable.Empty and drops
 * the disposable the action returns, so disposing the result does not withdraw a posted action.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace EveryDollar.Shared;

public class MainThreadScheduler : IScheduler
{
    private readonly IDispatcher _mainThreadSynchronizationContext;

    /// <summary>
    /// Initialized with the type, so Application.Current must already have a window when
    /// MainThreadScheduler is first used.
    /// </summary>
    public static MainThreadScheduler Default { get; } = new MainThreadScheduler(
        Application.Current.Windows[0].Dispatcher
    );

    public MainThreadScheduler(IDispatcher dispatcher)
    {
        _mainThreadSynchronizationContext = dispatcher;
    }

    public IDisposable Schedule<TState>(TState state, Func<IScheduler, TState, IDisposable> action)
    {
        if (_mainThreadSynchronizationContext.IsDispatchRequired)
        {
            _mainThreadSynchronizationContext.Dispatch(
                () => action(this, state)
            );
        }
        else
        {
            action(this, state);
        }
        return Disposable.Empty;
    }

    public IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, IDisposable> action)
    {
        // When already on the main thread and no delay is requested, the action runs at once.
        if (_mainThreadSynchronizationContext.IsDispatchRequired || dueTime > TimeSpan.Zero)
        {
            _mainThreadSynchronizationContext.DispatchDelayed(dueTime, () => action(this, state));
        }
        else
        {
            action(this, state);
        }

        return Disposable.Empty;
    }

    public IDisposable Schedule<TState>(TState state, DateTimeOffset dueTime, Func<IScheduler, TState, IDisposable> action)
    {
        if (_mainThreadSynchronizationContext.IsDispatchRequired || dueTime > Now)
        {
            // Now is read again here. If dueTime has passed in the meantime, or was already past
            // when dispatch is required, the negative delay is clamped to zero: a dueTime 2 s ago
            // gives a delay of 0.
            var delay = dueTime - Now;
            if (delay < TimeSpan.Zero)
            {
                delay = TimeSpan.Zero;
            }

            _mainThreadSynchronizationContext.DispatchDelayed(delay, () => action(this, state));
        }
        else
        {
            action(this, state);
        }

        return Disposable.Empty;
    }

    public DateTimeOffset Now => DateTimeOffset.Now;
}
