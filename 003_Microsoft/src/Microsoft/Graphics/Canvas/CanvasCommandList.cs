/*
 * Wraps a native Windows Runtime command list so managed code can create one from a resource
 * creator, open a drawing session to record into it, measure its bounds and dispose it. Each
 * public member forwards to static ABI helper methods through an interface reference. The
 * command-list interface is held in _inner from construction, while the image, disposable and
 * effect-source interfaces are queried from that same native object on first use and then cached.
 * One factory reference is shared by all instances and fetched again when the cached one belongs
 * to another COM context. Equality and hashing compare native pointers, and the custom
 * query-interface hook passes interface requests on to the native object.
 */
#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0649
#nullable enable
namespace Microsoft.Graphics.Canvas
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasCommandList))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasCommandListRcwFactory]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Graphics.Canvas.ICanvasCommandList))]
    public sealed partial class CanvasCommandList : global::Microsoft.Graphics.Canvas.ICanvasImage, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasCommandList>
    {
        /// <summary>
        /// Both constructors set this command-list reference. It also serves as NativeObject, so
        /// every lazily queried interface below is derived from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// These are lazily filled caches for the other interfaces of the same native object. They
        /// are volatile so that a value published by Interlocked.CompareExchange on one thread is
        /// seen by other threads.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        /// <summary>
        /// Because this field is static, one factory reference serves every instance until the COM
        /// context changes.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandListFactory;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Both branches yield the same pointer here, because NativeObject returns _inner.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandList => _inner;
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            // CompareExchange stores the queried reference only if the field is still null. When
            // two threads race, the first stored reference wins and both return it, and the
            // loser's reference is not kept.
            global::System.Threading.Interlocked.CompareExchange(ref this.___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return this.___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        } 
        /// <summary>
        /// The fast path reads the cached field, and the Make method runs only while that field is
        /// null. The two properties below follow the same pattern.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => this.___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref this.___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return this.___objRef_global__System_IDisposable;
        } 
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => this.___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref this.___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return this.___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => this.___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandListFactory
        {
            get
            {
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandListFactory;
                // The cached factory is reused only if it is valid in the current COM context.
                // Otherwise a fresh activation factory is fetched by runtime class name and
                // overwrites the static field, so a reference from another context is not handed
                // out.
                return objRef is not null && objRef.IsInCurrentContext
                    ? objRef
                    : (___objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandListFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasCommandList", ABI.Microsoft.Graphics.Canvas.ICanvasCommandListFactoryMethods.IID)); 
            }
        }
        public CanvasCommandList(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            // Create returns a raw ABI pointer, which the finally below releases.
            nint ptr = _ICanvasCommandListFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandListFactory, resourceCreator);
            // Wrapping runs inside try so that the raw pointer is released even if
            // GetObjectReferenceForInterface throws.
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.ICanvasCommandListMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Registration and Init both depend on ThisPtr, which reads _inner, so they must run
            // after _inner is assigned.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::Microsoft.Graphics.Canvas.CanvasCommandList FromAbi(nint thisPtr)
        {
            // A zero native pointer maps to a null wrapper without calling into
            // MarshalInspectable.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasCommandList>.FromAbi(thisPtr);
        }
        /// <summary>
        /// This constructor is used when a native object reference already exists. As queries the
        /// command-list interface from it.
        /// </summary>
        internal CanvasCommandList(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(ABI.Microsoft.Graphics.Canvas.ICanvasCommandListMethods.IID);
        }
/// <summary>
/// Compares native interface pointers rather than managed identity, so two wrappers over the same
/// native interface are equal. Null on either side becomes pointer zero: two nulls are equal, and
/// null never equals a live wrapper.
/// </summary>
public static bool operator ==(global::Microsoft.Graphics.Canvas.CanvasCommandList x, global::Microsoft.Graphics.Canvas.CanvasCommandList y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.CanvasCommandList x, global::Microsoft.Graphics.Canvas.CanvasCommandList y) => !(x == y);

        public bool Equals(CanvasCommandList other) => this == other;
        public override bool Equals(object obj) => obj is CanvasCommandList that && this == that;
        /// <summary>
        /// The hash uses the same pointer that == compares, which keeps Equals and GetHashCode
        /// consistent.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // This uses the same first-writer-wins pattern as the interface fields. A dictionary
            // created by a thread that loses the race is discarded.
            global::System.Threading.Interlocked.CompareExchange(ref this._queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return this._queryInterfaceCache;
        }

        /// <summary>
        /// The dictionary is created only when first requested through IWinRTObject.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref this._additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return this._additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// The call goes through _inner directly, so no interface query is needed.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession()
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasCommandListMethods.CreateDrawingSession(_objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandList);
        }

        /// <summary>
        /// GetBounds goes through the ICanvasImage reference, so the first call from either
        /// overload triggers its lazy query.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        }

        /// <summary>
        /// This overload also passes the transform through to the native call.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            return global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        }

        public void Dispose()
        {
            // Disposal is forwarded to the native IDisposable interface, which is queried on first
            // use like the others.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            get
            {
                // The device is read through the command-list interface held in _inner.
                return global::ABI.Microsoft.Graphics.Canvas.ICanvasCommandListMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_ICanvasCommandList);
            }
        }

        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // No interface is treated as overridable, and GetInterface below relies on this.
            return false;
                }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is returned as NotHandled so that the runtime's default handling
            // supplies it.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // The interface is statically known to be implemented by the implementing type since IsOverridableInterface returns false for all interfaces.
            else if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                // A non-negative HRESULT from TryAs means the native object supplied the
                // interface, and ppv already holds its pointer.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failed query returns NotHandled, which lets the runtime continue its normal
            // interface lookup.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
