namespace EveryDollar.Common;

/// <summary>
/// Represents parameters indicating whether a virtual keyboard should be displayed, along with its type and animation
/// settings.
/// </summary>
/// <remarks>Use this type to specify the desired state and presentation of a virtual keyboard in user
/// interfaces. The properties allow control over visibility, keyboard type, and the timing of show/hide animations for
/// a smoother user experience.</remarks>
public class KeyboardVisibilityAttributes
{
    /// <summary>
    /// Gets a value indicating whether the element is visible.
    /// </summary>
    public bool IsVisible { get; init; }
    
    /// <summary>
    /// Gets the type of keyboard to be displayed for user input. This parameter indicates the virtual keyboard to use when the keyboard is shown, if supported on a given platform.
    /// </summary>
    public string KeyboardType { get; init; } = string.Empty;
    
    /// <summary>
    /// Gets the height of the keyboard window.
    /// </summary>
    public double Height { get; init; }
    
    /// <summary>
    /// Gets the duration, in milliseconds, of the show or hide animation. This parameter specifies how long the animation takes to complete when the keyboard is shown or hidden, if supported on a given platform.
    /// </summary>
    public uint AnimationDuration { get; init; }
}
