/*
 * Exception for media cache failures that carries only the message the caller supplies.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class MediaCacheException : Exception
    {
        public MediaCacheException(string message) : base(message) { }
    }
}
