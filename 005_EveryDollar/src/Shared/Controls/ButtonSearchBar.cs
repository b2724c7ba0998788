/*
 * Subclasses SearchBar without adding members, so it behaves like a plain SearchBar.
 */
namespace EveryDollar.Shared.Controls;

public class ButtonSearchBar : SearchBar
{
    public ButtonSearchBar() : base()
    {
    }
}
