/*
 * Argument guards that throw ArgumentNullException for null and ArgumentException for empty or
 * whitespace strings. The argument name is appended to the message when one is given.
 */
namespace SelsaRa.Common;

public static class Validations
{
    public const string PopulatedStringExceptionMessage = "String must not be whitespace or empty";

    public static void RequireNonNullArgument(object? argument, string argumentName = "")
    {
        if (argument == null) throw new ArgumentNullException(argumentName);
    }

    public static void RequirePopulatedString(string? inputString, string inputStringName = "")
    {
        RequireNonNullArgument(inputString, inputStringName);
        if (string.IsNullOrWhiteSpace(inputString))
            throw new ArgumentException(AppendStringToExceptionMessage(PopulatedStringExceptionMessage, inputStringName));
    }

    public static string AppendStringToExceptionMessage(string exceptionMessage, string stringToAppend)
    {
        try
        {
            // For example, the message "String must not be whitespace or empty" with the name
            // "title" becomes "String must not be whitespace or empty: title", while a blank name
            // leaves it unchanged.
            if (!string.IsNullOrWhiteSpace(exceptionMessage) && !string.IsNullOrWhiteSpace(stringToAppend))
                exceptionMessage += ": " + stringToAppend;

            return exceptionMessage;
        }
        catch
        {
            return exceptionMessage;
        }
    }
}
