/*
 * Exception for a lesson library that fails to load; the message is empty when the caller omits
 * it.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class LessonLibraryLoadException : Exception
    {
        public LessonLibraryLoadException(string errorMessage = "")
            : base(errorMessage)
        {
        }
    }
}
