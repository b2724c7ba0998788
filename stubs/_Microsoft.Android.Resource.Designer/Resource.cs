// Stand-in for _Microsoft.Android.Resource.Designer, the assembly of Android resource ids that the .NET
// Android build generates (no Android build runs here): the base class that each part's Resource
// designer class derives from. No resources exist here, so it holds no ids.
namespace _Microsoft.Android.Resource.Designer
{
    public class Resource
    {
    }

    public class ResourceConstant
    {
    }
}
