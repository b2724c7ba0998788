/*
 * Drop target contract: outside code reports drag enter, drag exit and drop to it.
 */
namespace EveryDollar.Shared.Controls.DragAndDrop;

public interface IDroppable
{
    void SendDragEntered();

    void SendDragExited();

    void SendDropped(TransactionDragAndDropEventArgs eventArgs);
}
