using Android.Runtime;
using Java.Interop;

namespace Com.Bugsnag.Android {
	/// <java-name>
	/// com/bugsnag/android/Delivery
	/// </java-name>
	[global::Android.Runtime.Register ("com/bugsnag/android/Delivery", "", "Com.Bugsnag.Android.IDeliveryInvoker")]
	public interface IDelivery : IJavaObject {
		/// <java-name>
		/// deliver
		/// </java-name>
		[global::Android.Runtime.Register ("deliver", "(Lcom/bugsnag/android/EventPayload;Lcom/bugsnag/android/DeliveryParams;)Lcom/bugsnag/android/DeliveryStatus;", "GetDeliver_Lcom_bugsnag_android_EventPayload_Lcom_bugsnag_android_DeliveryParams_Handler:Com.Bugsnag.Android.IDeliveryInvoker, Bugsnag.Android")]
		global::Com.Bugsnag.Android.DeliveryStatus Deliver (global::Com.Bugsnag.Android.EventPayload payload, global::Com.Bugsnag.Android.DeliveryParams deliveryParams);

		/// <java-name>
		/// deliver
		/// </java-name>
		[global::Android.Runtime.Register ("deliver", "(Lcom/bugsnag/android/Session;Lcom/bugsnag/android/DeliveryParams;)Lcom/bugsnag/android/DeliveryStatus;", "GetDeliver_Lcom_bugsnag_android_Session_Lcom_bugsnag_android_DeliveryParams_Handler:Com.Bugsnag.Android.IDeliveryInvoker, Bugsnag.Android")]
		global::Com.Bugsnag.Android.DeliveryStatus Deliver (global::Com.Bugsnag.Android.Session payload, global::Com.Bugsnag.Android.DeliveryParams deliveryParams);
	}
}
