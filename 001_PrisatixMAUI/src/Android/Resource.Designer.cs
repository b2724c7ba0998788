using System.CodeDom.Compiler;

namespace Prisatix.MAUI.Android
{

    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [GeneratedCodeAttribute("Resource Designer", "1.0.0.0")]
    public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
    {
    }
}
