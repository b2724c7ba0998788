/*
 * Null-tolerant string helpers: Truncate keeps at most maxLength characters, and RemoveNamespace
 * keeps the text after the last dot, so "A.B.Widget" becomes "Widget".
 */
namespace Lorrivik.Logging.Loggers.Mobile;

public static class StringExtensions
{
    public static string Truncate(this string str, int maxLength) => str?.Length <= maxLength 
        ? str 
        : str?[..maxLength];
    
    public static string RemoveNamespace(this string name)
    {
        if (name == null)
        {
            return null;
        }
        
        var lastDotIndex = name.LastIndexOf('.');
        return lastDotIndex < 0 
            ? name 
            : name[(lastDotIndex+1)..];
    }
}
