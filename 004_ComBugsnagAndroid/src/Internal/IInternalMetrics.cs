using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android.Internal {
	/// <java-name>
	/// com/bugsnag/android/internal/InternalMetrics
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/internal/InternalMetrics", "", "Com.Bugsnag.Android.Internal.IInternalMetricsInvoker")]
	public interface IInternalMetrics : IJavaObject {
		/// <java-name>
		/// notifyAddCallback
		/// </java-name>
		[global::Android.Runtime.Register ("notifyAddCallback", "(Ljava/lang/String;)V", "GetNotifyAddCallback_Ljava_lang_String_Handler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		void NotifyAddCallback (string callback);

		/// <java-name>
		/// notifyRemoveCallback
		/// </java-name>
		[global::Android.Runtime.Register ("notifyRemoveCallback", "(Ljava/lang/String;)V", "GetNotifyRemoveCallback_Ljava_lang_String_Handler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		void NotifyRemoveCallback (string callback);

		/// <java-name>
		/// setBreadcrumbTrimMetrics
		/// </java-name>
		[global::Android.Runtime.Register ("setBreadcrumbTrimMetrics", "(II)V", "GetSetBreadcrumbTrimMetrics_IIHandler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		void SetBreadcrumbTrimMetrics (int breadcrumbsRemoved, int bytesRemoved);

		/// <java-name>
		/// setCallbackCounts
		/// </java-name>
		[global::Android.Runtime.Register ("setCallbackCounts", "(Ljava/util/Map;)V", "GetSetCallbackCounts_Ljava_util_Map_Handler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		void SetCallbackCounts (System.Collections.Generic.IDictionary<string, Java.Lang.Integer>? newCallbackCounts);

		/// <java-name>
		/// setConfigDifferences
		/// </java-name>
		[global::Android.Runtime.Register ("setConfigDifferences", "(Ljava/util/Map;)V", "GetSetConfigDifferences_Ljava_util_Map_Handler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		void SetConfigDifferences (System.Collections.Generic.IDictionary<string, Java.Lang.Object>? differences);

		/// <java-name>
		/// setMetadataTrimMetrics
		/// </java-name>
		[global::Android.Runtime.Register ("setMetadataTrimMetrics", "(II)V", "GetSetMetadataTrimMetrics_IIHandler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		void SetMetadataTrimMetrics (int stringsTrimmed, int charsRemoved);

		/// <java-name>
		/// toJsonableMap
		/// </java-name>
		[global::Android.Runtime.Register ("toJsonableMap", "()Ljava/util/Map;", "GetToJsonableMapHandler:Com.Bugsnag.Android.Internal.IInternalMetricsInvoker, Bugsnag.Android")]
		System.Collections.Generic.IDictionary<string, Java.Lang.Object?>? ToJsonableMap ();
	}
}
