/*
 * Auto-scroll direction and speed during a drag, with None meaning no scrolling.
 */
namespace EveryDollar.Shared.Controls.DragAndDrop;

public enum ScrollVector
{
    DirectionDownSlow,

    DirectionDownFast,

    DirectionUpSlow,

    DirectionUpFast,

    None
}
