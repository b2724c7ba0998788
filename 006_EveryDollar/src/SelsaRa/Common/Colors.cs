/*
 * Repeats colorList in order until exactly quantity colors are produced; an empty colorList causes
 * a division by zero.
 */
namespace SelsaRa.Common;

public static class Colors
{
    public static List<string> GetColors(int quantity, List<string> colorList)
    {
        var colors = new List<string>();
        // With quantity 5 and three colors, repeat is 2, the loop adds three copies (nine
        // entries), and Take keeps five.
        var repeat = quantity / colorList.Count + 1;
        for (var i = 0; i <= repeat; i++)
            colors.AddRange(colorList);

        return colors.Take(quantity).ToList();
    }
}
