/*
 * Keeps media in memory as byte arrays under string keys and hands out read-only streams over
 * them. SaveMediaAsync reads the whole input stream into a new array and stores it. Each
 * GetMediaByKey call returns a new stream, or null when the key is absent.
 */
using EveryDollar.Shared.Exceptions;

namespace EveryDollar.Shared.LocalStorage;

public class MediaCache : IMediaCache
{
    private readonly Dictionary<string, byte[]> mediaDictionary;

    public MediaCache()
    {
        mediaDictionary = new Dictionary<string, byte[]>();
    }

    internal MediaCache(Dictionary<string, byte[]> mediaDictionary)
    {
        this.mediaDictionary = mediaDictionary;
    }

    public Stream? GetMediaByKey(string key)
    {
        var mediaByteStream = mediaDictionary.GetValueOrDefault(key);
        return mediaByteStream is not null ? new MemoryStream(mediaByteStream, false) : null;
    }

    public async Task<Stream> SaveMediaAsync(string key, Stream media)
    {
        // Null, empty and whitespace-only keys are all rejected before the input stream is read.
        if (string.IsNullOrWhiteSpace(key))
        {
            throw new MediaCacheException("The key is invalid.");
        }

        using var memoryStream = new MemoryStream();
        await media.CopyToAsync(memoryStream);
        var mediaByteArray = memoryStream.ToArray();
        
        // The indexer replaces an existing entry rather than throwing on a duplicate key.
        mediaDictionary[key] = mediaByteArray;

        // The returned stream starts at position 0, so the caller can read the saved bytes at
        // once.
        return new MemoryStream(mediaByteArray, false);
    }
}
