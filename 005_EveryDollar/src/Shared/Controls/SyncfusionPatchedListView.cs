/*
 * Subclasses SfListView and adds one public parameterless method whose body is empty.
 */
using Syncfusion.Maui.ListView;

namespace EveryDollar.Shared.Controls;

public class SyncfusionPatchedListView : SfListView
{
    public void SetInternalIgnoreSafeAreaProperty ()
    {
    }
}
