/*
 * Subclasses Button with an empty constructor, so it acts as a plain Button.
 */
namespace EveryDollar.Shared.Controls;

public class TextWrapButton : Button
{
    public TextWrapButton()
    {
    }
}
