// The other halves of the projected runtime classes of Obvoto.MFComponents, in CsWinRT's generated shape: the
// fields that hold each wrapper's native reference, its query-interface and type-data caches and the cached
// activation factories, and the factory interfaces' constructor calls (vtable slots in the order the classes
// declare their constructors, after the six IInspectable slots). The native component is not rebuilt here.
namespace Obvoto.MFComponents.MediaCapture
{
    public sealed partial class CameraProcessUsage
    {
        /// <summary>
        /// Holds the native object this CameraProcessUsage wrapper forwards to, and starts as null.
        /// The same three instance fields recur on every projected class below. Each is per
        /// instance, because an interface reference belongs to one native object.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Maps a managed type's handle to an interface reference on this same native object. It is
        /// volatile, so a dictionary published by one thread is seen fully built by another.
        /// ConcurrentDictionary lets several threads add entries at once without outside locking.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        /// <summary>
        /// Keyed the same way as the interface cache, but its values are typed only as object.
        /// Whoever reads an entry must cast it back to the type that was stored under that handle.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class CameraUsageChangedEventArgs
    {
        /// <summary>
        /// CameraUsageChangedEventArgs keeps only the instance trio. No static factory or statics
        /// reference is declared for it in this file.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class CameraUsageMonitor
    {
        /// <summary>
        /// Native object behind this CameraUsageMonitor. The constructor path below returns a raw
        /// pointer, not a value for this field.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Unlike the factory field after it, this is per instance. The interface reference used
        /// for IDisposable is obtained from one particular native object, so two wrappers cannot
        /// share it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// Static and volatile, so one factory reference serves every CameraUsageMonitor. A thread
        /// reading it sees either null or a fully written reference, never a torn one.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_ICameraUsageMonitorFactory;

        /// <summary>
        /// Holds the calls into the factory interface's native vtable. Its single method matches
        /// the class's single constructor.
        /// </summary>
        private static class _ICameraUsageMonitorFactoryMethods
        {
            /// <summary>
            /// Asks the native factory to build a monitor for videoDeviceId. It returns the raw
            /// pointer the factory wrote, together with the reference that pointer carries, so
            /// wrapping and later releasing it is up to the caller. A failing HRESULT throws before
            /// anything is returned, so the caller never receives a half-built pointer.
            /// </summary>
            public static unsafe global::System.IntPtr CreateInstance(global::WinRT.IObjectReference _obj, string videoDeviceId)
            {
                // ThisPtr points at the object, whose first pointer-sized field is its vtable.
                // Dereferencing it once gives the table, and indexing gives the function pointer.
                var ThisPtr = _obj.ThisPtr;
                global::System.IntPtr __retval = default;
                // Sets up the string to cross as an HSTRING reference over the managed characters,
                // not as a copied string. The fixed block that follows pins those characters for
                // as long as the native call can read them.
                global::WinRT.MarshalString.Pinnable __videoDeviceId = new(videoDeviceId);
                fixed (void* ___videoDeviceId = __videoDeviceId)
                {
                    // The function-pointer type must match the native signature exactly: this
                    // pointer, string handle, out pointer, and an int HRESULT. A mismatch is
                    // undefined behaviour, not a clean error. ThrowExceptionForHR turns any
                    // failure code into a managed exception.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalString.GetAbi(ref __videoDeviceId), &__retval));
                    // Keeps _obj reachable until the native call has returned. ThisPtr is a bare
                    // pointer, and without this a finalizer could release the factory while the
                    // call is still using it.
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
            }
        }
    }

    public sealed partial class MediaCaptureEngineFailedEventArgs
    {

        /// <summary>
        /// Constructor path for MediaCaptureEngineFailedEventArgs. No wrapper fields or cached
        /// factory for this class are declared in this file.
        /// </summary>
        private static class _IMediaCaptureEngineFailedEventArgsFactoryMethods
        {
            /// <summary>
            /// Arguments reach the native side in declared order: code as an unsigned 32-bit value,
            /// then message as a pinned HSTRING reference, then the out pointer.
            /// </summary>
            public static unsafe global::System.IntPtr CreateInstance(global::WinRT.IObjectReference _obj, uint code, string message)
            {
                var ThisPtr = _obj.ThisPtr;
                global::System.IntPtr __retval = default;
                global::WinRT.MarshalString.Pinnable __message = new(message);
                fixed (void* ___message = __message)
                {
                    // A uint is blittable and goes through unchanged. Only the message needs the
                    // pin set up above, and the pin ends when the fixed block exits after the
                    // return value is read.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, uint, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, code, global::WinRT.MarshalString.GetAbi(ref __message), &__retval));
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
            }
        }
    }

    public sealed partial class MediaCaptureEngineInitializationSettings
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// A static reference named after the class itself rather than after a factory interface.
        /// This type has no factory-methods class here, so no argument-taking constructor runs
        /// through it in this file.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineInitializationSettings;
    }

    public sealed partial class MediaCaptureEngineRecordingSettings
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Named after the class itself. The factory interface that CreateInstance below calls is
        /// held separately in the next field.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngineRecordingSettings;
        /// <summary>
        /// Shared by all instances of the recording settings class. Callers pass this reference as
        /// _obj to the factory method below.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingSettingsFactory;

        private static class _IMediaCaptureEngineRecordingSettingsFactoryMethods
        {
            /// <summary>
            /// A Windows Runtime Boolean is one byte, so the flag is converted by hand rather than
            /// by relying on how bool is laid out in managed memory. For example, true is sent as 1
            /// and false as 0.
            /// </summary>
            public static unsafe global::System.IntPtr CreateInstance(global::WinRT.IObjectReference _obj, bool separateAudioTrack)
            {
                var ThisPtr = _obj.ThisPtr;
                global::System.IntPtr __retval = default;
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, byte, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, (byte)(separateAudioTrack ? 1 : 0), &__retval));
                global::System.GC.KeepAlive(_obj);
                return __retval;
            }
        }
    }

    public sealed partial class MediaCaptureEngineRecordingStoppedEventArgs
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// The factory reference shared by all instances of the stopped-event args. Both
        /// constructors below are called through it.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngineRecordingStoppedEventArgsFactory;

        private static class _IMediaCaptureEngineRecordingStoppedEventArgsFactoryMethods
        {
            /// <summary>
            /// The first declared constructor, in vtable slot 6, which takes only the stop reason.
            /// The enum is passed as is, because its ABI form is just its underlying integer.
            /// </summary>
            public static unsafe global::System.IntPtr CreateInstance(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason reason)
            {
                var ThisPtr = _obj.ThisPtr;
                global::System.IntPtr __retval = default;
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, reason, &__retval));
                global::System.GC.KeepAlive(_obj);
                return __retval;
            }

            /// <summary>
            /// The second declared constructor, in the next slot. The 2 suffix only separates the
            /// overloads. The signed 32-bit errorCode follows the reason, so a call with a given
            /// reason and -1 reaches native code as exactly those two values in that order.
            /// </summary>
            public static unsafe global::System.IntPtr CreateInstance2(global::WinRT.IObjectReference _obj, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason reason, int errorCode)
            {
                var ThisPtr = _obj.ThisPtr;
                global::System.IntPtr __retval = default;
                // Index 7 holds only while this overload is declared after the one-argument
                // constructor. If that order changed, these arguments would go to the wrong native
                // method, with no type check to catch it.
                global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStopReason, int, global::System.IntPtr*, int>**)ThisPtr)[7](ThisPtr, reason, errorCode, &__retval));
                global::System.GC.KeepAlive(_obj);
                return __retval;
            }
        }
    }

    public sealed partial class MediaCaptureEngineSourceFormatChangedEventArgs
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class MediaCaptureEngineUsageActivityChangedEventArgs
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class MediaFoundationCodecInfo
    {
        /// <summary>
        /// Codec-info wrapper state. Instances of it come back from native lists rather than from a
        /// constructor in this file.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class MediaFoundationVideoEncoderInfo
    {
        /// <summary>
        /// Encoder-info wrappers are produced by the IVectorView and IIterator instantiations,
        /// whose FromAbi calls wrap each returned pointer.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }
}

namespace Obvoto.MFComponents.Multiview
{
    public sealed partial class MultiviewCompositionInfo
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class MultiviewService
    {
        /// <summary>
        /// Native object behind a MultiviewService.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Per-instance IDisposable reference, held on the same terms as CameraUsageMonitor's.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// A static reference named after the service class. No factory interface or statics
        /// interface is declared for MultiviewService here.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_Multiview_MultiviewService;
    }

    public sealed partial class MultiviewSlotInfo
    {
        /// <summary>
        /// Slot-info wrappers are what the IVectorView&lt;MultiviewSlotInfo&gt; and
        /// IIterator&lt;MultiviewSlotInfo&gt; instantiations return.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }

    public sealed partial class MultiviewSourceStateChangedEventArgs
    {
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    }
}

namespace Obvoto.MFComponents.Logging
{
    public sealed partial class LibraryLogger
    {
        /// <summary>
        /// LibraryLogger keeps the usual instance trio alongside one static reference.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Static reference to the statics interface, so the logger's static members share a single
        /// cached reference whichever thread uses them.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_Logging_ILibraryLoggerStatics;
    }
}
