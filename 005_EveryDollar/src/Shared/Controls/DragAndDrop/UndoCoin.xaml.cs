/*
 * Gives the undo coin hover feedback during a drag: entering scales it to 1.2 and raises
 * OnUndoCoinEntered, and exiting scales it back to 1.
 */
namespace EveryDollar.Shared.Controls.DragAndDrop;

public partial class UndoCoin
{
    public event EventHandler? OnUndoCoinEntered;
    

    public UndoCoin()
    {
        InitializeComponent();
    }
    
    public void SendDragEntered()
    {
        UndoCoinDragEntered();
    }
    
    public void SendDragExited()
    {
        UndoCoinDragExited();
    }

    private void UndoCoinDragEntered()
    {
        // The animation is not awaited, so the event fires as soon as scaling begins.
        this.ScaleTo(1.2, 350, Easing.CubicOut);
        OnUndoCoinEntered?.Invoke(this, EventArgs.Empty);
    }

    private void UndoCoinDragExited()
    {
        this.ScaleTo(1, 350, Easing.CubicOut);
    }
}
