// Stand-in for FFImageLoading.Maui's CachedImage and SvgCachedImage (not served): MAUI's Image,
// which loads and caches a URI source itself.
namespace FFImageLoading.Maui;

public class CachedImage : Image
{
}

public class SvgCachedImage : CachedImage
{
}
