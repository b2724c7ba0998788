/*
 * Drag source contract: each event has a matching Send method, so outside code can raise
 * DragStarting or DropCompleted on the source with transaction drag arguments.
 */
namespace EveryDollar.Shared.Controls.DragAndDrop;

public interface IDraggable
{
    event EventHandler<TransactionDragAndDropEventArgs> DropCompleted;

    void SendDropCompleted(TransactionDragAndDropEventArgs eventArgs);

    event EventHandler<TransactionDragAndDropEventArgs> DragStarting;

    void SendDragStarting(TransactionDragAndDropEventArgs eventArgs);
}
