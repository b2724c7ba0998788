/*
 * Exception for a module that fails to load; the message is empty when the caller omits it.
 */
namespace EveryDollar.Shared.Exceptions
{
    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string errorMessage = "")
            : base(errorMessage) { }
    }
}
