/*
 * Lazily creates and caches, for each projected CameraUsageMonitor object, the event source that
 * adds and removes UsageActivityChanged handlers through the native interface. The table behind
 * _UsageActivityChanged is built on first use, and Get_UsageActivityChanged2 finds or creates one
 * event source per object.
 */
using System;

namespace ABI.Obvoto.MFComponents.MediaCapture;

#nullable enable

internal static partial class ICameraUsageMonitorMethods
{
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>>> MakeUsageActivityChangedTable()
    {
        // CompareExchange stores the new table only while the field is still null, so racing
        // threads all return the same table and a losing thread's table is dropped.
        _ = global::System.Threading.Interlocked.CompareExchange(ref _UsageActivityChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>>>(), null);
        return _UsageActivityChanged_;
    }
    private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>>> _UsageActivityChanged => _UsageActivityChanged_ ?? MakeUsageActivityChangedTable();
    internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.CameraUsageMonitor, global::Obvoto.MFComponents.MediaCapture.CameraUsageChangedEventArgs>> Get_UsageActivityChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
    {
        unsafe
        {
            // Keyed on _thisObj, so repeated calls for one object reuse its event source. The
            // entry is released once that object is collected.
            return _UsageActivityChanged.GetValue(_thisObj, (key) =>
            {
                var abiToProjectionVftablePtr = _obj.ThisPtr;
                // Slots 7 and 8 of the interface's vtable are used as the add and remove entries,
                // matching the token-returning and token-taking signatures.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_CameraUsageMonitor__global__Obvoto_MFComponents_MediaCapture_CameraUsageChangedEventArgs_(_obj,
                    (delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int>)(*(void***)abiToProjectionVftablePtr)[7],
                    (delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int>)(*(void***)abiToProjectionVftablePtr)[8],
                    0);
            });
        }
    }
}
