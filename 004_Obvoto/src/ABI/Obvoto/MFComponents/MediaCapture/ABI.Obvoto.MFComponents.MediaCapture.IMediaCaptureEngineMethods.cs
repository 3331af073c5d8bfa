/*
 * Keeps one native event source per managed wrapper object for each of four engine events: display
 * HDR state changes, failures, recording stops and source format changes. Each event has a static
 * weak-keyed table that is created on first use, and a getter that looks up or creates the source
 * for a given wrapper. Each source is built from the wrapped object's vtable, using an add-handler
 * slot, the remove-handler slot right after it, and an integer that differs per event. Repeated
 * subscriptions through the same wrapper reuse one source.
 */
namespace ABI.Obvoto.MFComponents.MediaCapture
{
    static unsafe partial class IMediaCaptureEngineMethods
    {
        /// <summary>
        /// CompareExchange stores the new table only while the backing field is still null and
        /// returns the field's prior value. Null means this thread won, so ?? falls through to
        /// reading the field, which now holds its table. Non-null is a table another thread stored
        /// first, and the losing new table is dropped. Every caller therefore ends up with the same
        /// table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>> MakeDisplayHdrStateChangedTable() => global::System.Threading.Interlocked.CompareExchange(ref _DisplayHdrStateChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>>(), null) ?? _DisplayHdrStateChanged_;
        /// <summary>
        /// The fast path is a plain read of the field; the make method runs only on first access or
        /// when two first accesses race.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>>> _DisplayHdrStateChanged => _DisplayHdrStateChanged_ ?? MakeDisplayHdrStateChangedTable();
        /// <summary>
        /// _thisObj is only the lookup key, and _obj supplies the native pointer. The same wrapper
        /// instance must be passed each time for its existing source to be reused.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs>> Get_DisplayHdrStateChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // GetValue calls the factory only when the key has no entry. A ConditionalWeakTable
            // keeps each value only as long as its key is reachable, so the source, and the _obj
            // it holds, does not outlive the wrapper through this table.
            return _DisplayHdrStateChanged.GetValue(_thisObj, (key) => {
                // The first pointer-sized value at ThisPtr is the vtable address. The casts below
                // treat it as an array of unmanaged stdcall function pointers and pick entries by
                // index.
                var ThisPtr = _obj.ThisPtr;
                // Slot 30 is the add function, taking the object, the handler pointer and a token
                // out-pointer and returning an int status. Slot 31 is the remove function, taking
                // the object and that token. The final 0 distinguishes this event's source from
                // the other three.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineDisplayHdrStateChangedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>**)ThisPtr)[30],
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>**)ThisPtr)[31],
                    0);
            });
        }
        /// <summary>
        /// Same publish-once scheme as the HDR table, applied to the failure event's table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>> MakeFailedTable() => global::System.Threading.Interlocked.CompareExchange(ref _Failed_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>>(), null) ?? _Failed_;
        /// <summary>
        /// Lock-free read, falling back to MakeFailedTable only while the field is still null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>>> _Failed => _Failed_ ?? MakeFailedTable();
        /// <summary>
        /// Works like the HDR getter, keyed by the wrapper object, but yields the failure event's
        /// source.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs>> Get_Failed2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The factory runs once per live wrapper; later calls return the cached source.
            return _Failed.GetValue(_thisObj, (key) => {
                var ThisPtr = _obj.ThisPtr;
                // Failures use slots 28 and 29, the lowest of the four pairs, and the integer 1.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineFailedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>**)ThisPtr)[28],
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>**)ThisPtr)[29],
                    1);
            });
        }
        /// <summary>
        /// Publish-once creation of the recording-stopped table; a losing thread's table is
        /// discarded.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>>> MakeRecordingStoppedTable() => global::System.Threading.Interlocked.CompareExchange(ref _RecordingStopped_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>>>(), null) ?? _RecordingStopped_;
        /// <summary>
        /// Reads the field directly once MakeRecordingStoppedTable has stored a table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>>> _RecordingStopped => _RecordingStopped_ ?? MakeRecordingStoppedTable();
        /// <summary>
        /// Returns the recording-stopped source for _thisObj, creating it on first request.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs>> Get_RecordingStopped2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // The cached source lives only as long as the wrapper key.
            return _RecordingStopped.GetValue(_thisObj, (key) => {
                var ThisPtr = _obj.ThisPtr;
                // Slots 34 and 35 hold add and remove, with the integer 2. The integers do not
                // follow slot order: this pair sits above the source-format pair, which gets 3.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingStoppedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>**)ThisPtr)[34],
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>**)ThisPtr)[35],
                    2);
            });
        }
        /// <summary>
        /// Publish-once creation of the source-format table, the same pattern as the other three.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>>> MakeSourceFormatChangedTable() => global::System.Threading.Interlocked.CompareExchange(ref _SourceFormatChanged_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>>>(), null) ?? _SourceFormatChanged_;
        /// <summary>
        /// Falls back to MakeSourceFormatChangedTable only while the field is null.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>>> _SourceFormatChanged => _SourceFormatChanged_ ?? MakeSourceFormatChangedTable();
        /// <summary>
        /// Returns the source-format-changed source for _thisObj, creating it if absent.
        /// </summary>
        internal static ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs>> Get_SourceFormatChanged2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // Looked up per wrapper like the other events, so its entry disappears with the
            // wrapper.
            return _SourceFormatChanged.GetValue(_thisObj, (key) => {
                var ThisPtr = _obj.ThisPtr;
                // Slots 32 and 33 sit between the HDR pair and the recording-stopped pair, and the
                // integer is 3.
                return new global::WinRT._EventSource_global__Windows_Foundation_TypedEventHandler_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine__global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineSourceFormatChangedEventArgs_(_obj,
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int>**)ThisPtr)[32],
                    (*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int>**)ThisPtr)[33],
                    3);
            });
        }
    }
}
