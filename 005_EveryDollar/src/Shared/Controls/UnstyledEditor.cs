/*
 * Editor subclass whose constructor does nothing and which adds no members.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Controls
{
    public class UnstyledEditor : Editor
    {
        public UnstyledEditor()
        {                    
        }
    }

}
