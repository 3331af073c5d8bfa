/*
 * Wraps a native gradient mesh so .NET code can create one, read its bounds, device and patches,
 * and dispose it. The public constructor gets a cached factory reference, asks it for a new native
 * mesh and keeps the resulting interface reference in _inner. Every instance member passes _inner
 * to a static helper that makes the native call. The static patch builders go through a separately
 * cached statics reference. The IDisposable reference, the query-interface cache and the extra
 * type data are created lazily on first use, and equality and hashing compare native pointers
 * rather than wrapper identity.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0414 // The field 'xxx' is assigned but its value is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // Type 'T' is for evaluation purposes only and is subject to change or removal in future updates.

namespace Microsoft.Graphics.Canvas.Geometry
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh))]
    [global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMesh))]
    public sealed partial class CanvasGradientMesh :
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>
    {
        /// <summary>
        /// Interface reference to the native mesh, set once by either constructor. Every instance
        /// call, ThisPtr and IWinRTObject.NativeObject all read this same reference.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Raw native pointer used for equality, hashing and wrapper registration. For example, two
        /// different wrapper objects around the same native pointer compare equal and hash alike,
        /// and two null wrappers compare equal because both map to zero.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMesh => _inner;
    
        /// <summary>
        /// Cached IDisposable reference, filled on the first Dispose call. It is volatile so that a
        /// thread which sees it non-null also sees the fully built reference.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // CompareExchange stores the new reference only if the field is still null. When two
            // threads race, the first store wins and both return that stored reference, and the
            // losing thread's reference is not kept.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// The IDisposable query runs only while the cache is still null, so normally it happens
        /// once per instance.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        
            
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshFactory;
        /// <summary>
        /// Factory reference shared by all instances. It is reused only while IsInCurrentContext is
        /// true; otherwise a fresh one is fetched and overwrites the field, so a call from another
        /// COM context gets a reference for that context.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshFactory
            => ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshFactory is { } objRef && objRef.IsInCurrentContext ? objRef : 
            ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh", global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshFactoryMethods.IID);
        
            
        /// <summary>
        /// Creates a new mesh for the given resource creator.
        /// </summary>
        /// <param name="patchElements">Array of patch elements that make up the mesh</param>
        public unsafe CanvasGradientMesh(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch[] patchElements)
        {
            // The factory returns a raw ABI pointer to the new native mesh, and this constructor
            // holds it until the finally block releases it.
            var __retval = global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh._ICanvasGradientMeshFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshFactory, resourceCreator, patchElements);
            try
            {
                // Wraps the pointer as a reference for the mesh interface. _inner must be assigned
                // here, because ThisPtr is read from it below.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.IID, false);
            }
            finally
            {
                // Runs even if wrapping throws, so the reference returned by Create is released on
                // every path.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }

            // Associates this wrapper with its native pointer. This can only happen after _inner
            // is set, and Init follows it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Returns an object that implements the specified COM interface.
        /// </summary>
        public static I As<I>()
        {
            // Looks up the default activation factory on every call, with no caching, and casts it
            // to the requested interface I.
            return global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh").AsInterface<I>();
        }
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshStatics;
        /// <summary>
        /// Uses the same context-checked caching as the factory reference, but for the statics
        /// interface that CreateCoonsPatch and CreateTensorPatch need.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshStatics
            => ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshStatics is { } objRef && objRef.IsInCurrentContext ? objRef : 
            ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh", global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshStaticsMethods.IID);
        
            
        /// <summary>
        /// Creates a coons patch.
        /// </summary>
        /// <param name="points">12 points</param>
        /// <param name="colors">4 colors</param>
        /// <param name="edges">4 edges</param>
        public static new unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch CreateCoonsPatch(global::System.Numerics.Vector2[] points, global::System.Numerics.Vector4[] colors, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatchEdge[] edges)
        {
            // The three arrays pass straight through to the statics call. No null or length check
            // happens in this method, so whatever checking exists is left to the call behind the
            // statics reference.
            return global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshStaticsMethods.CreateCoonsPatch(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshStatics, points, colors, edges);
        }
    
            
        /// <summary>
        /// Creates a tensor patch.
        /// </summary>
        /// <param name="points">16 points</param>
        /// <param name="colors">4 colors</param>
        /// <param name="edges">4 edges</param>
        public static new unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch CreateTensorPatch(global::System.Numerics.Vector2[] points, global::System.Numerics.Vector4[] colors, global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatchEdge[] edges)
        {
            // Forwards exactly like CreateCoonsPatch, with the same unchecked arrays, but targets
            // the tensor-patch entry.
            return global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshStaticsMethods.CreateTensorPatch(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMeshStatics, points, colors, edges);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMesh.GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator)" />
        public new unsafe global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            // Bounds are fetched from the native object on every call, and the wrapper caches
            // nothing.
            return global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMesh, resourceCreator);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMesh.GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator, global::System.Numerics.Matrix3x2)" />
        public new unsafe global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform)
        {
            // Passes the transform along with the resource creator; the wrapper does not apply the
            // matrix itself.
            return global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMesh, resourceCreator, transform);
        }
    
        /// <inheritdoc />
        public new void Dispose()
        {
            // Goes through the lazily fetched IDisposable reference, so the first Dispose also
            // performs that interface query. The _inner reference itself is not touched here.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMesh.Device" />
        public new unsafe global::Microsoft.Graphics.Canvas.CanvasDevice Device
        {
            // Each read crosses into the native object, and no value is stored in the wrapper.
            get => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.get_Device(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMesh);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMesh.Patches" />
        public new unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMeshPatch[] Patches
        {
            // Like Device, every read of Patches calls the native getter anew rather than
            // returning a stored array.
            get => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.get_Patches(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasGradientMesh);
        }
        /// <summary>
        /// Creates a <c>Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh</c> instance from the given native pointer,
        /// or returns <c>null</c> if the pointer is null.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh FromAbi(nint thisPtr)
        {
            // A zero pointer maps to null without reaching the marshaler; for example, FromAbi(0)
            // returns null.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh>.FromAbi(thisPtr);
        }
    
        internal CanvasGradientMesh(global::WinRT.IObjectReference objRef)
        {
            // Unlike the public constructor, this path only queries objRef for the mesh interface.
            // It neither registers the wrapper nor calls Init.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasGradientMeshMethods.IID);
        }
    
    
        /// <summary>
        /// Returns a value indicating whether the two given instances are equal.
        /// </summary>
        /// <param name="x">The first instance to compare.</param>
        /// <param name="y">The second instance to compare.</param>
        /// <returns><c>true</c> if the given values are considered equal; otherwise, <c>false</c>.</returns>
        public static bool operator ==(Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh x, Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        
        /// <summary>
        /// Returns a value indicating whether the two given instances are not equal.
        /// </summary>
        /// <param name="x">The first instance to compare.</param>
        /// <param name="y">The second instance to compare.</param>
        /// <returns><c>true</c> if the given values are not considered equal; otherwise, <c>false</c>.</returns>
        public static bool operator !=(Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh x, Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh y) => !(x == y);
        
        /// <summary>
        /// Provides an equality comparison method.
        /// </summary>
        /// <param name="other">The instance to compare.</param>
        /// <returns><c>true</c> if the incoming instance is considered equal; otherwise, <c>false</c>.</returns>
        public bool Equals(Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh other) => this == other;
        
        /// <summary>
        /// Provides an equality comparison method.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><c>true</c> if the incoming instance has a reference equal to this one; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => obj is Microsoft.Graphics.Canvas.Geometry.CanvasGradientMesh other && this == other;
        
        /// <summary>
        /// Gets a hash code for the current instance.
        /// </summary>
        /// <returns>The integer hash code.</returns>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        
        /// <summary>
        /// Exposes _inner as the native object, so ThisPtr's fallback, the IDisposable query and
        /// custom QI all use one reference.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Uses the same first-writer-wins CompareExchange as the IDisposable cache. A
            // dictionary allocated by a thread that loses the race is dropped, and every caller
            // gets the stored one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        
        /// <summary>
        /// Per-instance map from runtime type handle to interface reference, created on first
        /// access through IWinRTObject.QueryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        
        /// <summary>
        /// Per-instance store of extra per-type data keyed by type handle, built lazily in the same
        /// way as the query-interface cache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // Always false, so GetInterface never treats an interface as overridable and only the
            // IInspectable check can end it early.
            return false;
        }
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv must be assigned on every path, and it stays zero when NotHandled is returned
            // early.
            ppv = default;
            // If this is not an overridable object it should not do custom QI.
            if (IsOverridableInterface(iid) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                // Returning NotHandled for IInspectable leaves that query to the runtime's default
                // handling instead of the native object.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT. A negative value means failure and yields NotHandled; zero
            // or positive yields Handled, with the pointer TryAs wrote into ppv.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}
