using System.ComponentModel;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// This class exists to allow init properties to compile under .NET Standard 2.0
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class IsExternalInit
    {
    }
}
