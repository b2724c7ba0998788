namespace EveryDollar.Shared.LocalStorage;

/// <summary>
/// Represents the  cached version of a media document.
/// The key is the hex of the url.
/// The value is the byte array.
/// </summary>
public interface IMediaCache
{
    /// <summary>
    /// Key is the hex of the media url.
    /// </summary>
    Stream GetMediaByKey(string key);

    /// <summary>
    /// Returns a stream to read the saved media from.
    /// </summary>
    Task<Stream> SaveMediaAsync(string key, Stream media);
}
