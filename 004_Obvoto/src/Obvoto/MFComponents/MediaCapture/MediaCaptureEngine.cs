/*
 * Wraps a native capture engine object in a managed class. The public constructor activates a new
 * native instance through an activation factory cached per COM context, while FromAbi and the
 * internal constructor wrap a pointer that already exists. Every method, property and event
 * forwards through _inner to IMediaCaptureEngineMethods, so all previewing, recording and format
 * state lives in the native object; only interface references are cached here. Dispose goes
 * through a separate IDisposable reference made on first use, and equality and hashing compare
 * native pointers rather than wrapper instances.
 */
using System;
using WinRT;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeType("Obvoto.MFComponents")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngine))]
    [global::ABI.Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Obvoto.MFComponents.MediaCapture.IMediaCaptureEngine))]
    public sealed class MediaCaptureEngine : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Reference to the native object as IMediaCaptureEngine. Every call in this class
        /// dispatches through it, and both constructors set it.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// IDisposable view of the same native object. It stays null until the first Dispose call
        /// creates it.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// Shared by every instance: the activation factory, reused only while it is still valid in
        /// the calling COM context.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine;
        /// <summary>
        /// These two per-instance caches hold the runtime's interface lookups and type data, keyed
        /// by type handle. Each is created only when first read.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Native pointer used for equality and hashing, so two wrappers around the same native
        /// object compare equal.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine => _inner;
        /// <summary>
        /// CompareExchange stores the new reference only if the field is still null. When two
        /// threads race, both return whichever reference was stored first.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Returns the cached factory if it exists and belongs to the current context. Otherwise it
        /// fetches the factory by runtime class name and overwrites the field, so a call from
        /// another context replaces the cached one.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine
        {
            get
            {
                var objRef = ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine;
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                return ___objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine = global::WinRT.ActivationFactory.Get("Obvoto.MFComponents.MediaCapture.MediaCaptureEngine");
            }
        }
        /// <summary>
        /// Activates a fresh native engine through the factory, requesting the IMediaCaptureEngine
        /// interface. It then registers this wrapper against the native pointer before completing
        /// wrapper set-up on _inner.
        /// </summary>
        public MediaCaptureEngine()
        {
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Obvoto_MFComponents_MediaCapture_MediaCaptureEngine, global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.IID);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer yields null rather than an exception. Any other pointer goes through the
        /// inspectable marshaler and is cast, so an object that doesn't map to this class throws
        /// InvalidCastException.
        /// </summary>
        public static MediaCaptureEngine FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
            {
                return default;
            }
            return (MediaCaptureEngine)global::WinRT.MarshalInspectable<MediaCaptureEngine>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps an existing object reference by querying it for IMediaCaptureEngine. Unlike the
        /// public constructor, it activates nothing and registers nothing.
        /// </summary>
        internal MediaCaptureEngine(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.IID);
        }

        /// <summary>
        /// A null operand counts as pointer zero, so two nulls are equal and null never equals a
        /// live engine.
        /// </summary>
        public static bool operator ==(MediaCaptureEngine x, MediaCaptureEngine y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(MediaCaptureEngine x, MediaCaptureEngine y) => !(x == y);
        public bool Equals(MediaCaptureEngine other) => this == other;
        /// <summary>
        /// Any argument that isn't a MediaCaptureEngine, including null, gives false.
        /// </summary>
        public override bool Equals(object obj) => obj is MediaCaptureEngine other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Uses the same race-tolerant lazy creation as the IDisposable reference: the first
            // dictionary stored is the one every caller gets.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Returns the native operation without awaiting it, and settings pass through unchanged.
        /// Completion and failure are observed on the returned IAsyncAction.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction InitializeAsync(global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineInitializationSettings settings)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.InitializeAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, settings);
        }

        /// <summary>
        /// StartPreview and StopPreview are synchronous native calls. IsPreviewing is read back
        /// from the engine, not tracked here.
        /// </summary>
        public void StartPreview()
        {
            global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.StartPreview(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
        }

        public void StopPreview()
        {
            global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.StopPreview(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
        }

        /// <summary>
        /// The three arguments go to the engine as given. StartNextRecordingChunkAsync takes the
        /// same three.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction StartRecordingAsync(string filePath, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings recordingSettings)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.StartRecordingAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, filePath, encodingProfile, recordingSettings);
        }

        /// <summary>
        /// Takes a media extension in place of a file path and has no recording settings argument.
        /// </summary>
        public global::Windows.Foundation.IAsyncAction StartRecordingToCustomSinkAsync(global::Windows.Media.IMediaExtension customSink, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.StartRecordingToCustomSinkAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, customSink, encodingProfile);
        }

        public global::Windows.Foundation.IAsyncAction StartNextRecordingChunkAsync(string filePath, global::Windows.Media.MediaProperties.MediaEncodingProfile encodingProfile, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingSettings recordingSettings)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.StartNextRecordingChunkAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, filePath, encodingProfile, recordingSettings);
        }

        public global::Windows.Foundation.IAsyncAction StopRecordingAsync()
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.StopRecordingAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
        }

        /// <summary>
        /// CapturePhotoAsync yields a VideoFrame, which SavePhotoAsync accepts together with a file
        /// path, so the two can be chained.
        /// </summary>
        public global::Windows.Foundation.IAsyncOperation<global::Windows.Media.VideoFrame> CapturePhotoAsync()
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.CapturePhotoAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
        }

        public global::Windows.Foundation.IAsyncAction SavePhotoAsync(global::Windows.Media.VideoFrame videoFrame, string filePath)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.SavePhotoAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, videoFrame, filePath);
        }

        /// <summary>
        /// Both format queries use the stream type to choose which stream is asked. Results come
        /// from the engine on each call.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Windows.Media.MediaProperties.IMediaEncodingProperties> GetAvailableSourceFormats(global::Windows.Media.Capture.MediaStreamType streamType)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.GetAvailableSourceFormats(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, streamType);
        }

        public global::Windows.Media.MediaProperties.IMediaEncodingProperties GetCurrentSourceFormat(global::Windows.Media.Capture.MediaStreamType streamType)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.GetCurrentSourceFormat(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, streamType);
        }

        /// <summary>
        /// Completes with a SetSourceFormatResult. Success and Succeeded share value 0 with
        /// Applied, and Unchanged shares 1 with AlreadyApplied, so a check by either name matches
        /// the same outcome.
        /// </summary>
        public global::Windows.Foundation.IAsyncOperation<global::Obvoto.MFComponents.MediaCapture.SetSourceFormatResult> TrySetSourceFormatAsync(global::Windows.Media.Capture.MediaStreamType streamType, global::Windows.Media.MediaProperties.IMediaEncodingProperties format)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.TrySetSourceFormatAsync(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, streamType, format);
        }

        /// <summary>
        /// The property is identified by a Guid, and its value is boxed as object for marshalling.
        /// GetEncoderProperties returns a property set for the same stream type.
        /// </summary>
        public void SetEncoderProperty(global::Windows.Media.Capture.MediaStreamType streamType, global::System.Guid propertyGuid, object propertyValue)
        {
            global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.SetEncoderProperty(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, streamType, propertyGuid, propertyValue);
        }

        public global::Windows.Media.MediaProperties.MediaPropertySet GetEncoderProperties(global::Windows.Media.Capture.MediaStreamType streamType)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.GetEncoderProperties(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, streamType);
        }

        /// <summary>
        /// This wrapper stores nothing; the context object goes straight to the native call.
        /// </summary>
        public void SetPreviewContext(global::Obvoto.MFComponents.MediaCapture.IPreviewContext context)
        {
            global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.SetPreviewContext(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, context);
        }

        public global::Windows.Media.Core.MediaStreamSource CreatePreviewStreamSource(global::Windows.Media.Capture.MediaStreamType streamType)
        {
            return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.CreatePreviewStreamSource(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, streamType);
        }

        /// <summary>
        /// Both tonemapping flags are forwarded without any local state, so this class has no
        /// getter to read them back.
        /// </summary>
        public void SetSoftwareTonemappingEnabled(bool enabled)
        {
            global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.SetSoftwareTonemappingEnabled(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, enabled);
        }

        public void SetInputAlreadyTonemapped(bool alreadyTonemapped)
        {
            global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.SetInputAlreadyTonemapped(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, alreadyTonemapped);
        }

        /// <summary>
        /// Each add and remove looks up this event's source through this wrapper, then subscribes
        /// or unsubscribes the delegate. Removal needs a delegate equal to the one that was added.
        /// </summary>
        public event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineDisplayHdrStateChangedEventArgs> DisplayHdrStateChanged
        {
            add => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_DisplayHdrStateChanged2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Subscribe(value);
            remove => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_DisplayHdrStateChanged2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Unsubscribe(value);
        }
        /// <summary>
        /// Follows the same pattern as DisplayHdrStateChanged, with the engine as sender and
        /// MediaCaptureEngineFailedEventArgs as args.
        /// </summary>
        public event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineFailedEventArgs> Failed
        {
            add => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_Failed2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Subscribe(value);
            remove => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_Failed2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Unsubscribe(value);
        }
        public event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineRecordingStoppedEventArgs> RecordingStopped
        {
            add => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_RecordingStopped2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Subscribe(value);
            remove => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_RecordingStopped2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Unsubscribe(value);
        }
        public event global::Windows.Foundation.TypedEventHandler<global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngine, global::Obvoto.MFComponents.MediaCapture.MediaCaptureEngineSourceFormatChangedEventArgs> SourceFormatChanged
        {
            add => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_SourceFormatChanged2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Subscribe(value);
            remove => global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.Get_SourceFormatChanged2(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine, this).Unsubscribe(value);
        }
        /// <summary>
        /// Calls Dispose through the native IDisposable interface, creating that reference on the
        /// first call. The wrapper's own fields are not cleared.
        /// </summary>
        public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        /// <summary>
        /// Each read is a separate native call with nothing cached, so two reads can differ if the
        /// engine's state changes between them.
        /// </summary>
        public bool HasAudio
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.get_HasAudio(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
            }
        }
        public bool HasVideo
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.get_HasVideo(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
            }
        }
        /// <summary>
        /// IsPreviewing and IsRecording are read live, so they reflect StartPreview, StopPreview
        /// and recording calls made through any wrapper of the same native engine.
        /// </summary>
        public bool IsPreviewing
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.get_IsPreviewing(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
            }
        }
        public bool IsRecording
        {
            get
            {
                return global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineMethods.get_IsRecording(_objRef_global__Obvoto_MFComponents_MediaCapture_IMediaCaptureEngine);
            }
        }
        /// <summary>
        /// Returns false for every IID, so the check in GetInterface reduces to the IInspectable
        /// test.
        /// </summary>
        private bool IsOverridableInterface(Guid iid)
        {
            return false;
        }

        /// <summary>
        /// ppv starts at zero so it is defined on every NotHandled path. IInspectable is left to
        /// the runtime's default handling, and any other IID is asked of the native object. A
        /// non-negative HRESULT means the native object answered, so ppv holds its pointer and
        /// Handled is returned. For example, a query for the IDisposable IID, which Dispose relies
        /// on, comes back Handled.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
