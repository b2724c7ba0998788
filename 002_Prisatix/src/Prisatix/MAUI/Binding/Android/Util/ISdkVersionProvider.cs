/*
 * Binds a Java interface that reports an SDK version as an int, so managed code can query Java
 * implementations of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Prisatix.MAUI.Binding.Android.Util;

[Register("com/prisatix/android/agent/util/SdkVersionProvider", "", "Prisatix.MAUI.Binding.Android.Util.ISdkVersionProviderInvoker")]
public interface ISdkVersionProvider : IJavaObject, IDisposable, IJavaPeerable
{
    [Register("sdkVersion", "()I", "GetSdkVersionHandler:Prisatix.MAUI.Binding.Android.Util.ISdkVersionProviderInvoker, Prisatix.MAUI.Binding.Android")]
    int SdkVersion();
}
