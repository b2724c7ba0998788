/*
 * Carries the outcome of a subscription call: a success flag, the HTTP status code, error text
 * and, on success, the deserialized data.
 */
using System.Net;

namespace Lorrivik.Subscription.Client
{
    public class SubscriptionResult<T>
        where T : class
    {
        public static SubscriptionResult<T> Failure(HttpStatusCode statusCode, string error)
            => new(false, (int)statusCode, error);

        /// <summary>
        /// StatusCode 0 marks a call that produced no HTTP response; a null exception leaves Error
        /// null.
        /// </summary>
        public static SubscriptionResult<T> Failure(System.Exception exception)
            => new(false, 0, exception?.ToString());

        public SubscriptionResult(bool isSuccessful, int statusCode, string error)
        {
            IsSuccessful = isSuccessful;
            StatusCode = statusCode;
            Error = error;
        }

        public SubscriptionResult(int statusCode, T data)
            : this(true, statusCode, null)
            => Data = data;

        public bool IsSuccessful { get; }
        public int StatusCode { get; }
        public string Error { get; }
        public T Data { get; }
    }
}
