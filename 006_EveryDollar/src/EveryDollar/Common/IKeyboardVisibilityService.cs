using System;
using System.ComponentModel;

namespace EveryDollar.Common;

/// <summary>
/// Service to get whether the keyboard is currently visible in this application.
/// </summary>
public interface IKeyboardVisibilityService : INotifyPropertyChanged, IDisposable
{
    /// <summary>
    /// Raises property change notifications when the keyboard is shown or hidden.
    /// </summary>
    KeyboardVisibilityAttributes KeyboardVisibilityAttributes { get; }
}
