/*
 * Maps each member of the Java DTXAction interface to a C# interface member through a Register
 * attribute giving its Java name and JNI signature; instances come from Prisatix.EnterAction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android
{
	// A user action timed by the agent; part 001 wraps it as its action binding.
	[Register ("com/prisatix/android/agent/DTXAction", DoNotGenerateAcw=true)]
	public partial interface IDTXAction : IJavaObject, IDisposable, IJavaPeerable {
		string? RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")] get;
		}

		string? RequestTagHeader {
			[Register ("getRequestTagHeader", "()Ljava/lang/String;", "")] get;
		}

		[Register ("cancel", "()V", "")]
		void Cancel ();

		[Register ("leaveAction", "()V", "")]
		void LeaveAction ();

		[Register ("reportError", "(Ljava/lang/String;I)V", "")]
		void ReportError (string? errorName, int errorCode);

		[Register ("reportEvent", "(Ljava/lang/String;)V", "")]
		void ReportEvent (string? eventName);

		/// <summary>
		/// The three ReportValue overloads share one Java name and differ only by descriptor:
		/// (Ljava/lang/String;I)V for int, (Ljava/lang/String;D)V for double, and
		/// (Ljava/lang/String;Ljava/lang/String;)V for string.
		/// </summary>
		[Register ("reportValue", "(Ljava/lang/String;I)V", "")]
		void ReportValue (string? valueName, int value);

		[Register ("reportValue", "(Ljava/lang/String;D)V", "")]
		void ReportValue (string? valueName, double value);

		[Register ("reportValue", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		void ReportValue (string? valueName, string? value);
	}
}
