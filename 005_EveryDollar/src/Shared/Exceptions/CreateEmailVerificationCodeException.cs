/*
 * Exception for a failure to create an email verification code, carrying the message the caller
 * supplies.
 */
namespace EveryDollar.Shared.Exceptions;

public class CreateEmailVerificationCodeException : Exception
{
    public CreateEmailVerificationCodeException(string message)
        : base(message)
    {
    }
}
