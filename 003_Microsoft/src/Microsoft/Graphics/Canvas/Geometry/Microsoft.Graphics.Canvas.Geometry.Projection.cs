// Win2D's geometry types that no file of this part held, in CsWinRT's generated shape: the default interfaces that
// the projected classes name (their IIDs are the name-based ones, as Win2D's metadata is not in the tree; their
// members are reached through the ABI *Methods classes), CanvasGeometry (what CanvasPathBuilder builds and the
// animations hand to composition as an IGeometrySource2D) and CanvasStrokeStyle with the members that the files call,
// and the factory calls of CanvasPathBuilder and CanvasGradientMesh. Win2D's native renderer is not rebuilt here.
namespace Microsoft.Graphics.Canvas.Geometry
{
    /// <summary>
    /// Default interface of CanvasPathBuilder, with no members declared here. The
    /// WindowsRuntimeType and Guid attributes are what the marshaling layer reads to name the type
    /// and to query a native object for it.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("4CDEF307-4C5C-5BFC-956D-202A4B6157E6")]
    internal interface ICanvasPathBuilder
    {
    }

    /// <summary>
    /// Default interface of CanvasGeometry, which the ProjectedRuntimeClass attribute on that class
    /// names. The internal constructor narrows references to this IID through
    /// ICanvasGeometryMethods.IID.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("FA1C9676-53E2-5F79-9C6A-3311552A7789")]
    internal interface ICanvasGeometry
    {
    }

    /// <summary>
    /// Default interface of CanvasGradientMesh. It is empty, so it carries only the runtime type
    /// name and the IID.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("1C5EC9E4-7BC2-5056-BB50-0FF1C0A878AA")]
    internal interface ICanvasGradientMesh
    {
    }

    /// <summary>
    /// Default interface of CanvasStrokeStyle, which the ProjectedRuntimeClass attribute on that
    /// class names.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::System.Runtime.InteropServices.Guid("6DE88CAD-E6D6-51FD-BE42-F6A7C8428E99")]
    internal interface ICanvasStrokeStyle
    {
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGeometry))]
    [global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGeometryRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasGeometry))]
    public sealed partial class CanvasGeometry : global::System.IDisposable, global::Windows.Graphics.IGeometrySource2D, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>
    {
        /// <summary>
        /// Native reference, already narrowed to ICanvasGeometry by the internal constructor.
        /// ICanvasGeometry calls, NativeObject reads and ThisPtr all go through it, and no other
        /// member shown assigns it.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Raw interface pointer used for identity. Equality and hashing compare this value, so two
        /// wrappers around the same native ICanvasGeometry pointer count as the same geometry.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGeometry => _inner;
        /// <summary>
        /// Cached IDisposable reference, filled on the first Dispose. It is volatile so that a
        /// thread reading it after another thread stored it sees the finished reference.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Queries the native object for IDisposable and stores the result only while the field
            // is still null. If two threads race, both query, but both return the first stored
            // reference and the other one is dropped.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Fast path once the field is filled; the Make path runs only until one reference has been
        /// stored.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// Shared by all instances: the activation factory cast to the statics interface, which
        /// CreatePath calls.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGeometryStatics;
        /// <summary>
        /// Reuses the cached factory only while it belongs to the calling thread's COM context.
        /// From any other context it fetches a fresh factory and overwrites the field, so the cache
        /// follows the most recent caller's context.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGeometryStatics => ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGeometryStatics is { } objRef && objRef.IsInCurrentContext ? objRef :
            ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGeometryStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasGeometry", global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGeometryStaticsMethods.IID);

        /// <summary>
        /// A zero pointer maps to null. Any other pointer goes to MarshalInspectable, which returns
        /// a managed wrapper for that native object.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry>.FromAbi(thisPtr);

        internal CanvasGeometry(global::WinRT.IObjectReference objRef)
        {
            // Narrows the incoming reference to ICanvasGeometry, so _inner and ThisPtr hold that
            // interface's pointer rather than whichever interface objRef held.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGeometryMethods.IID);
        }

        /// <summary>
        /// A null side counts as pointer zero, so null == null is true and null == geometry is
        /// false. Two distinct wrappers are equal when their ICanvasGeometry pointers match.
        /// </summary>
        public static bool operator ==(CanvasGeometry x, CanvasGeometry y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasGeometry x, CanvasGeometry y) => !(x == y);
        public bool Equals(CanvasGeometry other) => this == other;
        public override bool Equals(object obj) => obj is CanvasGeometry other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, which keeps Equals and GetHashCode consistent
        /// for use as dictionary keys.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Tells the interop layer that this wrapper can be unwrapped to its native object when it
        /// is passed back to native code.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same store-once pattern as the IDisposable cache: a dictionary is created, but it is
            // kept only if the field is still null, and every caller returns whichever dictionary
            // was stored first.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Per-instance cache that the interop layer fills with the interface references it
        /// queries, keyed by managed interface type.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Per-instance store for extra data the interop layer attaches to this wrapper, created
        /// lazily in the same way as the query cache.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Hands pathBuilder to the native statics factory through the per-context factory
        /// reference and returns the new geometry it produces from the recorded path.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry CreatePath(global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder pathBuilder) => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGeometryStaticsMethods.CreatePath(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGeometryStatics, pathBuilder);

        /// <summary>
        /// Calls IDisposable.Dispose on the native object through the lazily queried reference. The
        /// managed wrapper and _inner are left as they are.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        /// <summary>
        /// No interface is claimed for managed code, so only the IInspectable check below can stop
        /// a query from reaching the native object.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is reported NotHandled so that the runtime answers it with its own
            // implementation instead of the native object's.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Every other IID is forwarded to the native object. A non-negative HRESULT from TryAs
            // means success, and ppv then holds the interface pointer; any failure is reported as
            // NotHandled.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle))]
    [global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyleRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasStrokeStyle))]
    public sealed partial class CanvasStrokeStyle : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>
    {
        /// <summary>
        /// Plays the same role as CanvasGeometry's _inner, but narrowed to ICanvasStrokeStyle by
        /// the internal constructor.
        /// </summary>
        private global::WinRT.IObjectReference _inner = null;
        /// <summary>
        /// Identity pointer that ==, Equals and GetHashCode compare.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasStrokeStyle => _inner;
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Race-tolerant lazy query for IDisposable: the first stored reference wins.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        /// <summary>
        /// A zero pointer gives null; otherwise the existing or a new wrapper comes back from
        /// MarshalInspectable.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle FromAbi(nint thisPtr) => thisPtr == default ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasStrokeStyle>.FromAbi(thisPtr);

        internal CanvasStrokeStyle(global::WinRT.IObjectReference objRef)
        {
            // Narrows objRef to ICanvasStrokeStyle before any member reads _inner.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasStrokeStyleMethods.IID);
        }

        /// <summary>
        /// Null counts as pointer zero, so two nulls are equal, and wrappers of the same native
        /// pointer are equal.
        /// </summary>
        public static bool operator ==(CanvasStrokeStyle x, CanvasStrokeStyle y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        public static bool operator !=(CanvasStrokeStyle x, CanvasStrokeStyle y) => !(x == y);
        public bool Equals(CanvasStrokeStyle other) => this == other;
        public override bool Equals(object obj) => obj is CanvasStrokeStyle other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // A dictionary is kept only if no other thread stored one first.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same store-once creation, for the additional type data map.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Disposes the native stroke style through its IDisposable interface, queried on first
        /// use.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable stays with the runtime; no other IID is claimed here.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other IIDs succeed exactly when the native object supports them, as judged by a
            // non-negative TryAs result.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }

    public sealed partial class CanvasPathBuilder
    {
        /// <summary>
        /// Raw calls on CanvasPathBuilder's activation factory interface. The class is private and
        /// nested, so only CanvasPathBuilder's own members can reach it.
        /// </summary>
        private static class _ICanvasPathBuilderFactoryMethods
        {
            /// <summary>
            /// Returns the new builder's raw pointer, carrying a reference that the caller takes
            /// over and must release.
            /// </summary>
            public static unsafe global::System.IntPtr Create(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
            {
                // Copies the factory pointer once. The KeepAlive after the call keeps _obj, and so
                // this pointer, alive until the native call has returned.
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::System.IntPtr __retval = default;
                try
                {
                    // Turns resourceCreator into a native IInspectable reference. The finally
                    // block releases it whether the call succeeds or throws.
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // Calls the function in vtable slot 6. Slots 0 to 2 belong to IUnknown and 3
                    // to 5 to IInspectable, so slot 6 is the factory's first method. A failing
                    // HRESULT becomes an exception before __retval is returned.
                    global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), &__retval));
                    // Keeps the factory reference reachable through the native call so that its
                    // pointer is not released mid-call.
                    global::System.GC.KeepAlive(_obj);
                    return __retval;
                }
                finally
                {
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                }
            }
        }
    }

    public sealed partial class CanvasGradientMesh
    {
        /// <summary>
        /// Raw calls on CanvasGradientMesh's activation factory interface, used only from within
        /// CanvasGradientMesh.
        /// </summary>
        private static class _ICanvasGradientMeshFactoryMethods
        {
            /// <summary>
            /// Returns the new mesh's raw pointer, with a reference the caller owns. The patches
            /// are passed as a count and a pointer to the array's first element.
            /// </summary>
            public static unsafe global::System.IntPtr Create(global::WinRT.IObjectReference _obj, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch[] patchElements)
            {
                var ThisPtr = _obj.ThisPtr;
                global::WinRT.ObjectReferenceValue __resourceCreator = default;
                global::System.IntPtr __retval = default;
                try
                {
                    __resourceCreator = global::WinRT.MarshalInspectable<object>.CreateMarshaler2(resourceCreator);
                    // Pins the patch array so the native code can read the elements in place while
                    // the call runs. A null or empty array yields a null pointer.
                    fixed (global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch* __patchElements_data = patchElements)
                    {
                        // The count goes before the data pointer. Because patchElements?.Length ??
                        // 0 yields 0 for null, a null array is sent as zero patches with a null
                        // pointer; three patches are sent as 3 plus the address of the first one.
                        global::WinRT.ExceptionHelpers.ThrowExceptionForHR((*(delegate* unmanaged[Stdcall]<global::System.IntPtr, global::System.IntPtr, int, global::System.IntPtr, global::System.IntPtr*, int>**)ThisPtr)[6](ThisPtr, global::WinRT.MarshalInspectable<object>.GetAbi(__resourceCreator), patchElements?.Length ?? 0, (global::System.IntPtr)__patchElements_data, &__retval));
                        global::System.GC.KeepAlive(_obj);
                        return __retval;
                    }
                }
                finally
                {
                    // Releases the resource creator's marshaler even when the HRESULT check
                    // throws.
                    global::WinRT.MarshalInspectable<object>.DisposeMarshaler(__resourceCreator);
                }
            }
        }
    }
}
