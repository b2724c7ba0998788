/*
 * Exposes a Java string-cache interface to .NET, so managed code can request a string from a char
 * array and an int through the invoker class named in the registration.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'StringCache'

using Android.Runtime;

namespace Com.Bugsnag.Android.Repackaged.Dslplatform.Json {

	[global::Android.Runtime.RegisterAttribute ("com/bugsnag/android/repackaged/dslplatform/json/StringCache", "", "Com.Bugsnag.Android.Repackaged.Dslplatform.Json.IStringCacheInvoker")]
	public interface IStringCache : global::Android.Runtime.IJavaObject
	{
		/// <summary>
		/// Binds Get to the Java method "get", whose JNI signature takes a char array and an int
		/// and returns a String.
		/// </summary>
		[global::Android.Runtime.Register ("get", "([CI)Ljava/lang/String;", "GetGet_arrayCIHandler:Com.Bugsnag.Android.Repackaged.Dslplatform.Json.IStringCacheInvoker, Bugsnag.Android")]
		string? Get (char[]? p0, int p1);
	}
}
