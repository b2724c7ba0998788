/*
 * Outcome of a user service call: a success flag, a status code, optional error text and optional
 * user data. StatusCode holds either an HTTP status or a negative code from
 * UserServiceResultCodes. The data constructor always marks the result successful and leaves Error
 * null. The other constructor and every Failure overload leave Data null.
 */
using System;
using Lorrivik.SelsaRa.User.Client.Contract;
using System.Net;

namespace Lorrivik.SelsaRa.User.Client
{
    public class UserServiceResult
    {
        public UserServiceResult(bool isSuccessful, int statusCode, string? error = null)
        {
            IsSuccessful = isSuccessful;
            StatusCode = statusCode;
            Error = error;
        }

        public UserServiceResult(int statusCode, UserInfoContract data)
        {
            IsSuccessful = true;
            StatusCode = statusCode;
            Data = data;
        }

        public bool IsSuccessful { get; }

        public int StatusCode { get; }

        public string Error { get; }

        public UserInfoContract Data { get; }

        public static UserServiceResult Failure(HttpStatusCode statusCode, string error)
        {
            return new UserServiceResult(false, (int)statusCode, error);
        }

        public static UserServiceResult Failure(int statusCode, string error)
        {
            return new UserServiceResult(false, statusCode, error);
        }

        /// <summary>
        /// A null exception gives a null Error. Otherwise Error holds ToString(), including the
        /// type and stack trace.
        /// </summary>
        public static UserServiceResult Failure(int statusCode, Exception? exception)
        {
            return new UserServiceResult(false, statusCode, exception?.ToString());
        }
    }
}
