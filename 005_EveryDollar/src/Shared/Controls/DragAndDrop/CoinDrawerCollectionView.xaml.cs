/*
 * Declares a collection view with a bindable ScrollEnabled flag, and event arguments that carry a
 * scroll vector.
 */
namespace EveryDollar.Shared.Controls.DragAndDrop;

public class CoinDrawerCollectionView : CollectionView
{
    /// <summary>
    /// Defaults to true and binds one-way, so scrolling stays on unless a bound source sets it
    /// false.
    /// </summary>
    public static readonly BindableProperty ScrollEnabledProperty = BindableProperty.Create(nameof(ScrollEnabled), typeof(bool), typeof(CoinDrawerCollectionView), defaultValue: true, defaultBindingMode: BindingMode.OneWay);

    public bool ScrollEnabled
    {
        get => (bool)GetValue(ScrollEnabledProperty);
        set => SetValue(ScrollEnabledProperty, value);
    }
}

public class CollectionScrollEventArgs : EventArgs
{
    public readonly ScrollVector ScrollVector;

    public CollectionScrollEventArgs(ScrollVector scrollVector) => ScrollVector = scrollVector;
}
