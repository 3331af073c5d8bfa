/*
 * Wraps a native Windows Runtime solid-color brush as a .NET class and sets up the interop support
 * for the projection assembly. Each brush instance holds an object reference to the native brush
 * interface. Its properties, static factories and Dispose pass each call straight to ABI helper
 * methods, using interface references that are queried lazily from that inner reference and shared
 * across threads. The public constructor gets a raw pointer from a cached activation factory,
 * wraps it and releases it, then registers the wrapper for that native pointer. Equality and
 * hashing compare native pointers, not managed identity. Module initializers register the assembly
 * and a table of base types, and the four event source classes turn native typed-event callbacks
 * into calls to whichever managed delegate is current.
 */
using ABI.Microsoft.Graphics.Canvas.Brushes;
namespace Microsoft.Graphics.Canvas.Brushes
{
    /// <summary><see href="https://learn.microsoft.com/en-us/uwp/api/microsoft.graphics.canvas.brushes.canvassolidcolorbrush">Learn more about this API from learn.microsoft.com</see>.</summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush))]
    [global::ABI.Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrushRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrush))]
    public sealed partial class CanvasSolidColorBrush :
        global::Microsoft.Graphics.Canvas.Brushes.ICanvasBrush,
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<global::Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush>
    {
        /// <summary>
        /// Reference to the native object, queried for the solid-color brush interface. It is set
        /// once by either constructor, is returned as the IWinRTObject native object, and is the
        /// root from which the other interface references are queried.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        /// <summary>
        /// Reference to the base brush interface, null until Device, Opacity or Transform is first
        /// used. It is volatile so that a reference published by one thread is seen by the others
        /// without a lock.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush;
        /// <summary>
        /// Reference to the native IDisposable interface, created on the first call to Dispose by
        /// the same lazy pattern as the brush reference.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;

        /// <summary>
        /// Per-instance caches that the WinRT runtime reads through IWinRTObject. Each stays null
        /// until the runtime first asks for it and is then created once by MakeQueryInterfaceCache
        /// or MakeAdditionalTypeData.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Raw native pointer of the wrapped object. Equality, GetHashCode and the constructor's
        /// registration step all depend on it, so it must not change over the wrapper's lifetime.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Needs no query because _inner was already obtained for the solid-color interface's IID,
        /// so Color and ColorHdr can use it directly.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrush
        {
            get => _inner;
        }

        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush()
        {
            // CompareExchange stores the newly queried reference only if the field is still null.
            // When two threads race, the first stored reference wins and the other query result is
            // dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.IID), null);
            // Reads the field again rather than returning the local query result, so every caller,
            // winner or loser of the race, gets the same published reference.
            return ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush;
        }

        /// <summary>
        /// Fast path: once the field is set, no native query happens and the Make method is only
        /// entered on first use.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush => ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush ?? Make___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush();

        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        /// <summary>
        /// Same lazy, race-tolerant pattern as the brush interface, feeding Dispose.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// Process-wide cache of the activation factory queried for the constructor interface,
        /// shared by all instances.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushFactory;

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushFactory
        {
            get
            {
                var local = ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushFactory;
                // A cached factory is reused only if it belongs to the calling context. Otherwise,
                // for example on first use from a different apartment, a fresh factory is fetched
                // and overwrites the cache.
                if (local != null && local.IsInCurrentContext)
                {
                    return local;
                }
                // A plain assignment, not a CompareExchange, so concurrent callers may each fetch
                // a factory and the last write stays cached. Each caller still gets a usable
                // reference.
                return ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush", global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushFactoryMethods.IID);
            }
        }
        /// <summary>
        /// Creates a native brush for the given resource creator and color through the factory,
        /// then adopts it as this wrapper's inner object.
        /// </summary>
        public CanvasSolidColorBrush(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.UI.Color color)
        {
            // Create returns a raw pointer that this constructor must release itself, which the
            // finally block below does.
            var ptr = _ICanvasSolidColorBrushFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushFactory, resourceCreator, color);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushMethods.IID, false);
            }
            finally
            {
                // Runs whether or not wrapping throws, so the pointer returned by Create is
                // released on both paths. The object reference built above keeps its own hold on
                // the interface.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Must come after _inner is assigned, because ThisPtr reads it. It records this
            // wrapper for the native pointer so later marshaling of the same object can map back
            // to this instance.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Fetches the class's default activation factory on every call, with no cache and no IID,
        /// and casts it to the requested interface type I. A failing cast comes from AsInterface,
        /// not from this code.
        /// </summary>
        public static I As<I>()
        { 
            return global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush").AsInterface<I>();
        }

        /// <summary>
        /// Cache for the statics interface used by CreateHdr, with the same per-context
        /// revalidation as the factory cache above.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushStatics;

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushStatics
        {
            get
            {
                var local = ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushStatics;
                if (local != null && local.IsInCurrentContext)
                {
                    return local;
                }
                return ___objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush", global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Static alternative to the constructor that takes a high-dynamic-range color as a Vector4
        /// instead of a Windows.UI.Color. The ABI helper builds and returns the wrapper.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush CreateHdr(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Vector4 colorHdr)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushStaticsMethods.CreateHdr(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrushStatics, resourceCreator, colorHdr);
        }
        /// <summary>
        /// Converts a raw native pointer to a wrapper. A zero pointer gives null without touching
        /// the marshaler, and any other pointer is resolved by MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush FromAbi(global::System.IntPtr thisPtr)
        {
            if (thisPtr == default) return default;
            
            return (global::Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Brushes.CanvasSolidColorBrush>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing object reference by querying it for the solid-color interface. Unlike
        /// the public constructor it performs no registration or ComWrappersHelper initialization.
        /// </summary>
        internal CanvasSolidColorBrush(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushMethods.IID);
        }

        /// <summary>
        /// Compares native pointers and treats null as IntPtr.Zero. So two nulls are equal, null
        /// never equals a live brush, and two distinct managed wrappers over the same native
        /// pointer are equal.
        /// </summary>
        public static unsafe bool operator ==(CanvasSolidColorBrush x, CanvasSolidColorBrush y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(CanvasSolidColorBrush x, CanvasSolidColorBrush y) => !(x == y);
        public bool Equals(CanvasSolidColorBrush other) => this == other;
        public override bool Equals(object obj) => obj is CanvasSolidColorBrush that && this == that;
        /// <summary>
        /// Hashes the same native pointer that == compares, so equal wrappers always give equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the runtime that the native object can always be obtained from this wrapper
        /// through NativeObject.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The dictionary is stored only if none exists yet. A losing thread's dictionary is
            // dropped, and the field is re-read so all callers share one cache.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => (_queryInterfaceCache) ?? (MakeQueryInterfaceCache());

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        /// <summary>
        /// AdditionalTypeData is created lazily like the query cache. Dispose passes the call to
        /// the native IDisposable through its own lazily queried reference and leaves _inner and
        /// the cached references in place.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => (_additionalTypeData) ?? (MakeAdditionalTypeData());public void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Every get and set is a native call through the solid-color interface. No value is kept
        /// on the managed side, so a read always reflects the native object's current state.
        /// </summary>
        public global::Windows.UI.Color Color
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushMethods.get_Color(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrush);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushMethods.set_Color(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrush, value);
            }
        }
        /// <summary>
        /// HDR form of the brush color as a Vector4, read and written through the same solid-color
        /// interface as Color, with no managed copy.
        /// </summary>
        public global::System.Numerics.Vector4 ColorHdr
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushMethods.get_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrush);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasSolidColorBrushMethods.set_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasSolidColorBrush, value);
            }
        }
        /// <summary>
        /// Read-only, and served by the base brush interface, so the first access here runs the
        /// lazy query for that interface.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush);
            }
        }
        /// <summary>
        /// Opacity of the brush, read and written through the base brush interface on every access.
        /// </summary>
        public float Opacity
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.get_Opacity(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.set_Opacity(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush, value);
            }
        }
        /// <summary>
        /// Brush transform as a Matrix3x2, passed to and from the native object through the base
        /// brush interface on each access.
        /// </summary>
        public global::System.Numerics.Matrix3x2 Transform
        {
            get
            {
                return global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.get_Transform(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush);
            }
            set
            {
                global::ABI.Microsoft.Graphics.Canvas.Brushes.ICanvasBrushMethods.set_Transform(_objRef_global__Microsoft_Graphics_Canvas_Brushes_ICanvasBrush, value);
            }
        }
        /// <summary>
        /// Always returns false, so GetInterface never sets aside any interface ID for managed
        /// handling ahead of the native query.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            
            return false;
        }
/// <summary>
/// Answers COM QueryInterface calls made on this wrapper by passing them to the native object.
/// </summary>
global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out global::System.IntPtr ppv)
        {
            // Set first so that every NotHandled return leaves the out pointer at zero.
            ppv = global::System.IntPtr.Zero;
            // IInspectable is returned as NotHandled, so the runtime's default handling supplies
            // it instead of the native object's own pointer.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, where any value of zero or above means success. In that
            // case ppv holds the native interface pointer and the request counts as handled, and
            // any failure falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace WinRT
{
    /// <summary>
    /// Registers this assembly as a projection assembly with the WinRT runtime.
    /// </summary>
    internal static class ProjectionInitializer
    {
        /// <summary>
        /// ModuleInitializer makes the runtime call this method once when the module loads, before
        /// any other code in the module runs, so registration happens without any caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        public static void InitalizeProjection() => 
            global::WinRT.ComWrappersSupport.RegisterProjectionAssembly(typeof(ProjectionInitializer).Assembly);
    }

    internal static class ProjectionTypesInitializer
    {
        /// <summary>
        /// Maps a projected type name to the name of its base type, six entries in all, given to
        /// the runtime when the module loads. Lookups use ordinal comparison, so names must match
        /// exactly, including case, and the initial capacity equals the entry count.
        /// </summary>
        internal static readonly global::System.Collections.Generic.Dictionary<string, string> TypeNameToBaseTypeNameMapping = new global::System.Collections.Generic.Dictionary<string, string>(6, global::System.StringComparer.Ordinal)
        {
            ["Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl"] = "Microsoft.UI.Xaml.Controls.UserControl",
            ["Microsoft.Graphics.Canvas.UI.Xaml.CanvasSwapChainPanel"] = "Microsoft.UI.Xaml.Controls.SwapChainPanel",
            ["Microsoft.Graphics.Canvas.UI.Xaml.CanvasImageSource"] = "Microsoft.UI.Xaml.Media.Imaging.SurfaceImageSource",
            ["Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl"] = "Microsoft.UI.Xaml.Controls.UserControl",
            ["Microsoft.Graphics.Canvas.UI.Xaml.CanvasControl"] = "Microsoft.UI.Xaml.Controls.UserControl",
            ["Microsoft.Graphics.Canvas.CanvasRenderTarget"] = "Microsoft.Graphics.Canvas.CanvasBitmap",
        };

        /// <summary>
        /// Second module initializer, which passes the table above to the runtime.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void InitalizeProjectionTypes() =>
            global::WinRT.ComWrappersSupport.RegisterProjectionTypeBaseTypeMapping(TypeNameToBaseTypeNameMapping);
    }
}
namespace WinRT
{
    /// <summary>
    /// Event source for the create-resources event raised by CanvasVirtualControl. It connects a
    /// managed TypedEventHandler to the native event through the add and remove functions given to
    /// its constructor.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>
    {
        /// <summary>
        /// Runs EnsureInitialized for this handler instantiation during static initialization. The
        /// constructor reads the field so that this step has happened before any instance is used.
        /// </summary>
        private static readonly bool initialized = WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs.EnsureInitialized();

        /// <summary>
        /// Per-subscription state that the native side calls into when the event fires.
        /// </summary>
        [global::WinRT.WinRTExposedType]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>
        {
            public EventState(global::System.IntPtr obj, int index) : base(obj, index) { }
            /// <summary>
            /// The returned delegate reads TargetDelegate each time it is invoked, not when it is
            /// created, so handlers added or removed later are seen. It simply returns when no
            /// handler remains.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs> GetEventInvoke() => (global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl sender, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs args) =>
            {
                var __dlg = TargetDelegate;
                if (__dlg is null) return;
__dlg(sender, args);
            };
        }

        /// <summary>
        /// Takes the native object reference, unmanaged stdcall pointers to the add and remove
        /// functions, and the event's index. All of these are passed to the base EventSource.
        /// </summary>
        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_(global::WinRT.IObjectReference obj,
           delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            // Discards the value: the read only triggers the static initializer above.
            _ = initialized;
        }

        /// <summary>
        /// Wraps the managed handler in a marshaler value that can be passed to the native add
        /// function.
        /// </summary>
        protected override ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Builds the state from the native object's pointer and the event index, the same pair
        /// that identifies this event on the object.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>> CreateEventSourceState()
        {
            return new _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_.EventState(base.ObjectReference.ThisPtr, base.Index);
        }
    }

    /// <summary>
    /// Event source for regions-invalidated notifications from CanvasVirtualImageSource, built the
    /// same way as the class above.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualImageSource__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>
    {
        /// <summary>
        /// Makes sure this handler instantiation is initialized before the first instance, through
        /// the constructor's read of this field.
        /// </summary>
        private static readonly bool initialized = WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualImageSource__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs.EnsureInitialized();

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>>
        {
            public EventState(global::System.IntPtr obj, int index) : base(obj, index) { }
            /// <summary>
            /// Checks TargetDelegate for null each time it is invoked, so an event that fires with
            /// no handler attached does nothing.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs> GetEventInvoke() => (global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource sender, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs args) =>
            {
                var __dlg = TargetDelegate;
                if (__dlg is null) return;
__dlg(sender, args);
            };
        }

        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualImageSource__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs_(global::WinRT.IObjectReference obj,
           delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        /// <summary>
        /// Creates the native-facing marshaler for a regions-invalidated handler.
        /// </summary>
        protected override ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>.CreateMarshaler2(handler);
        }

        protected override ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasVirtualImageSource, global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasRegionsInvalidatedEventArgs>> CreateEventSourceState()
        {
            return new _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasVirtualImageSource__global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasRegionsInvalidatedEventArgs_.EventState(base.ObjectReference.ThisPtr, base.Index);
        }
    }

    /// <summary>
    /// Event source for print events raised by CanvasPrintDocument, using the same add, remove and
    /// state design.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument__global__Microsoft_Graphics_Canvas_Printing_CanvasPrintEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>>
    {
        private static readonly bool initialized = WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument__Microsoft_Graphics_Canvas_Printing_CanvasPrintEventArgs.EnsureInitialized();

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>>
        {
            public EventState(global::System.IntPtr obj, int index) : base(obj, index) { }
            /// <summary>
            /// The delegate is read into a local before the null check, so the check and the call
            /// use the same value even if the handler changes between them.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs> GetEventInvoke() => (global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument sender, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs args) =>
            {
                var __dlg = TargetDelegate;
                if (__dlg is null) return;
__dlg(sender, args);
            };
        }

        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument__global__Microsoft_Graphics_Canvas_Printing_CanvasPrintEventArgs_(global::WinRT.IObjectReference obj,
           delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        protected override ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// State is keyed by the print document's native pointer and this event's index.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.Printing.CanvasPrintDocument, global::Microsoft.Graphics.Canvas.Printing.CanvasPrintEventArgs>> CreateEventSourceState()
        {
            return new _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_Printing_CanvasPrintDocument__global__Microsoft_Graphics_Canvas_Printing_CanvasPrintEventArgs_.EventState(base.ObjectReference.ThisPtr, base.Index);
        }
    }

    /// <summary>
    /// Event source for the create-resources event of CanvasAnimatedControl. It mirrors the
    /// CanvasVirtualControl class and differs only in sender type.
    /// </summary>
    internal sealed class _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_ : ABI.WinRT.Interop.EventSource<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>
    {
        /// <summary>
        /// Triggers initialization of the animated-control handler instantiation, which the
        /// constructor forces by reading this field.
        /// </summary>
        private static readonly bool initialized = WinRT.GenericTypeInstantiations.Windows_Foundation_TypedEventHandler_2_Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedControl__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs.EnsureInitialized();

        [global::WinRT.WinRTExposedType]
        private sealed class EventState : ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>>
        {
            public EventState(global::System.IntPtr obj, int index) : base(obj, index) { }
            /// <summary>
            /// A missing handler means the callback returns without doing anything. Otherwise
            /// sender and arguments go to the current managed delegate unchanged.
            /// </summary>
            protected override global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs> GetEventInvoke() => (global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl sender, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs args) =>
            {
                var __dlg = TargetDelegate;
                if (__dlg is null) return;
__dlg(sender, args);
            };
        }

        internal unsafe _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_(global::WinRT.IObjectReference obj,
           delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::WinRT.EventRegistrationToken*, int> addHandler, delegate* unmanaged[Stdcall]<global::System.IntPtr, global::WinRT.EventRegistrationToken, int> removeHandler, int index) : base(obj, addHandler, removeHandler, index)
        {
            _ = initialized;
        }

        protected override ObjectReferenceValue CreateMarshaler(global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs> handler)
        {
            return global::ABI.Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>.CreateMarshaler2(handler);
        }

        /// <summary>
        /// Creates the state from the animated control's native pointer and the event index.
        /// </summary>
        protected override ABI.WinRT.Interop.EventSourceState<global::Windows.Foundation.TypedEventHandler<global::Microsoft.Graphics.Canvas.UI.Xaml.CanvasAnimatedControl, global::Microsoft.Graphics.Canvas.UI.CanvasCreateResourcesEventArgs>> CreateEventSourceState()
        {
            return new _EventSource_global__Windows_Foundation_TypedEventHandler_global__Microsoft_Graphics_Canvas_UI_Xaml_CanvasAnimatedControl__global__Microsoft_Graphics_Canvas_UI_CanvasCreateResourcesEventArgs_.EventState(base.ObjectReference.ThisPtr, base.Index);
        }
    }
}
