/*
 * Carries the outcome of a backend call: a success flag, the HTTP status code, and an error text
 * on failure. BffServiceResult<T> adds the deserialized body. The static Failure helpers build
 * failed results from a status code plus either a message or an exception.
 */
namespace Lorrivik.SelsaRa.MobileBff.Client
{
	using System;
	using System.Net;

	public class BffServiceResult
	{
		/// <summary>
		/// The single-argument form always marks success and leaves Error null.
		/// </summary>
		public BffServiceResult(int statusCode)
		{
			IsSuccessful = true;
			StatusCode = statusCode;
		}

		public BffServiceResult(bool isSuccessful, int statusCode, string? error)
		{
			IsSuccessful = isSuccessful;
			StatusCode = statusCode;
			Error = error;
		}

		public bool IsSuccessful { get; }

		public int StatusCode { get; }

		public string? Error { get; }

		public static BffServiceResult Failure(HttpStatusCode statusCode, string error) => new BffServiceResult(false, (int)statusCode, error);

		public static BffServiceResult Failure(int statusCode, string error) => new BffServiceResult(false, statusCode, error);
		/// <summary>
		/// exception.ToString() stores the exception type, message and stack trace, not just the
		/// message.
		/// </summary>
		public static BffServiceResult Failure(int statusCode, Exception exception) => new BffServiceResult(false, statusCode, exception.ToString());
	}

	public class BffServiceResult<T> : BffServiceResult
		where T : class
	{
		public BffServiceResult(bool isSuccessful, int statusCode, string? error)
			: base(isSuccessful, statusCode, error)
		{
		}

		/// <summary>
		/// Marks success with a null error and sets Data; the three-argument constructor leaves
		/// Data null.
		/// </summary>
		public BffServiceResult(int statusCode, T data) : this(true, statusCode, null)
		{
			Data = data;
		}

		public T? Data { get; }

		/// <summary>
		/// These hide the base int overloads so the typed class returns BffServiceResult&lt;T&gt;.
		/// Failure(HttpStatusCode, string) is not redeclared, so reaching it through this type
		/// still returns the untyped base result.
		/// </summary>
		public static new BffServiceResult<T> Failure(int statusCode, string error) => new BffServiceResult<T>(false,statusCode, error);
		public static new BffServiceResult<T> Failure(int statusCode, Exception exception) => new BffServiceResult<T>(false, statusCode, exception.ToString());
	}
}
