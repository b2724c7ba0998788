/*
 * Marker type that C# needs for the init accessors UserInfoContract uses.
 */
namespace System.Runtime.CompilerServices
{
    public class IsExternalInit { }
}
