/*
 * Wraps a native path builder so .NET code can describe figures made of lines, arcs and Bezier
 * curves, set fill and segment options, and append existing geometry. The public constructor asks
 * a context-checked cached factory for a new native builder and keeps its interface reference in
 * _inner. Every drawing method forwards its arguments and that reference to a static helper; the
 * wrapper keeps no figure state and validates nothing. Disposal, the query-interface cache and the
 * extra type data use lazily created fields published with CompareExchange, and equality and
 * hashing compare native pointers.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0414 // The field 'xxx' is assigned but its value is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // Type 'T' is for evaluation purposes only and is subject to change or removal in future updates.

namespace Microsoft.Graphics.Canvas.Geometry
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder))]
    [global::ABI.Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilderRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder))]
    public sealed partial class CanvasPathBuilder :
        global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
        global::System.IEquatable<Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>
    {
        /// <summary>
        /// Interface reference to the native builder. It is assigned once in a constructor and
        /// passed to every drawing call, and it is also returned as IWinRTObject.NativeObject.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Native pointer behind the wrapper, used by ==, != and GetHashCode. Two wrappers over one
        /// native builder are equal, and null compares equal to null because both sides become
        /// zero.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Alias for _inner, so every forwarding method below targets the same reference.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder => _inner;
    
        /// <summary>
        /// Cached IDisposable reference, null until the first Dispose. It is volatile so that other
        /// threads see a completed store.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // If two threads reach this at once, only the first CompareExchange stores its
            // reference, and both return the stored one.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// The IDisposable query runs only while the cache is empty, normally once per instance.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        
            
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilderFactory;
        /// <summary>
        /// Shared factory reference, reused only while IsInCurrentContext holds. From another COM
        /// context a new factory is fetched and replaces the cached one.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilderFactory
            => ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilderFactory is { } objRef && objRef.IsInCurrentContext ? objRef : 
            ___objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilderFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder", global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderFactoryMethods.IID);
        
            
        /// <summary>
        /// Creates the native builder for the given resource creator, wraps it, then registers this
        /// wrapper under its pointer. These steps must run in this order, because ThisPtr depends
        /// on _inner.
        /// </summary>
        public unsafe CanvasPathBuilder(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator)
        {
            // The raw pointer returned here is owned by this constructor until the finally block.
            var __retval = global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder._ICanvasPathBuilderFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilderFactory, resourceCreator);
            try
            {
                // Wraps the raw pointer as a reference for the path-builder interface, which every
                // later call relies on.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__retval, global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.IID, false);
            }
            finally
            {
                // Always releases the raw reference from Create, including when wrapping throws.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__retval);
            }

            // Registration needs a valid ThisPtr, so it can only follow the assignment of _inner;
            // Init then runs on that same reference.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Creates a <c>Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder</c> instance from the given native pointer,
        /// or returns <c>null</c> if the pointer is null.
        /// </summary>
        public static unsafe global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder FromAbi(nint thisPtr)
        {
            // A zero pointer returns null directly instead of producing a wrapper.
            if (thisPtr == default)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder>.FromAbi(thisPtr);
        }
    
        internal CanvasPathBuilder(global::WinRT.IObjectReference objRef)
        {
            // Only queries objRef for the builder interface; this path performs no registration
            // and no Init, unlike the public constructor.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.IID);
        }
    
    
        /// <summary>
        /// Returns a value indicating whether the two given instances are equal.
        /// </summary>
        /// <param name="x">The first instance to compare.</param>
        /// <param name="y">The second instance to compare.</param>
        /// <returns><c>true</c> if the given values are considered equal; otherwise, <c>false</c>.</returns>
        public static bool operator ==(Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder x, Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
        
        /// <summary>
        /// Returns a value indicating whether the two given instances are not equal.
        /// </summary>
        /// <param name="x">The first instance to compare.</param>
        /// <param name="y">The second instance to compare.</param>
        /// <returns><c>true</c> if the given values are not considered equal; otherwise, <c>false</c>.</returns>
        public static bool operator !=(Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder x, Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder y) => !(x == y);
        
        /// <summary>
        /// Provides an equality comparison method.
        /// </summary>
        /// <param name="other">The instance to compare.</param>
        /// <returns><c>true</c> if the incoming instance is considered equal; otherwise, <c>false</c>.</returns>
        public bool Equals(Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder other) => this == other;
        
        /// <summary>
        /// Provides an equality comparison method.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><c>true</c> if the incoming instance has a reference equal to this one; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => obj is Microsoft.Graphics.Canvas.Geometry.CanvasPathBuilder other && this == other;
        
        /// <summary>
        /// Gets a hash code for the current instance.
        /// </summary>
        /// <returns>The integer hash code.</returns>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        
        /// <summary>
        /// Returns _inner, so the custom QI and the IDisposable query both work on the builder's
        /// own reference.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publishes a new dictionary only if none exists yet; a thread that loses the race
            // uses the stored one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        
        /// <summary>
        /// Per-instance cache from runtime type handle to interface reference, allocated on first
        /// access.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        
        /// <summary>
        /// Per-instance store of extra data keyed by type handle, also allocated lazily with
        /// CompareExchange.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.BeginFigure(global::System.Numerics.Vector2, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill)" />
        public new unsafe void BeginFigure(global::System.Numerics.Vector2 startPoint, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill figureFill)
        {
            // Nothing in the wrapper tracks whether a figure is open; this call and the Add and
            // End calls below go straight to the native builder in the order the caller makes
            // them.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.BeginFigure(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, startPoint, figureFill);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.BeginFigure(global::System.Numerics.Vector2)" />
        public new unsafe void BeginFigure(global::System.Numerics.Vector2 startPoint)
        {
            // Same as the overload above without a figureFill argument, so which fill applies is
            // decided by the native side.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.BeginFigure(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, startPoint);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.BeginFigure(float, float, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill)" />
        public new unsafe void BeginFigure(float startX, float startY, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill figureFill)
        {
            // Float overload taking the start point as separate coordinates and forwarding them
            // unchanged, without building a Vector2 here.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.BeginFigure(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, startX, startY, figureFill);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.BeginFigure(float, float)" />
        public new unsafe void BeginFigure(float startX, float startY)
        {
            // Coordinate overload without a figureFill, forwarded as is.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.BeginFigure(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, startX, startY);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.AddArc(global::System.Numerics.Vector2, float, float, float, global::Microsoft.Graphics.Canvas.Geometry.CanvasSweepDirection, global::Microsoft.Graphics.Canvas.Geometry.CanvasArcSize)" />
        public new unsafe void AddArc(global::System.Numerics.Vector2 endPoint, float radiusX, float radiusY, float rotationAngle, global::Microsoft.Graphics.Canvas.Geometry.CanvasSweepDirection sweepDirection, global::Microsoft.Graphics.Canvas.Geometry.CanvasArcSize arcSize)
        {
            // Endpoint form of AddArc: the arc runs from the current point to endPoint, and the
            // sweep direction and arc size pick one of the candidate arcs.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddArc(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, endPoint, radiusX, radiusY, rotationAngle, sweepDirection, arcSize);
        }
    
        
        /// <summary>
        /// Adds an arc to the path.
        /// </summary>
        /// <param name="centerPoint">The center point of the arc to add.</param>
        /// <param name="radiusX">The radius of the arc, in the x-axis direction.</param>
        /// <param name="radiusY">The radius of the arc, in the y-axis direction.</param>
        /// <param name="startAngle">The beginning angle of the arc in degrees, where 0 is to the right of center and positive angles move clock-wise.</param>
        /// <param name="sweepAngle">The difference between <paramref name="startAngle" /> and the end angle of the arc, in degrees, where the positive angles move clock-wise.</param>
        public new unsafe void AddArc(global::System.Numerics.Vector2 centerPoint, float radiusX, float radiusY, float startAngle, float sweepAngle)
        {
            // Center form of AddArc, forwarded to a different native overload from the endpoint
            // form; the angles are passed in degrees without conversion here.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddArc(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, centerPoint, radiusX, radiusY, startAngle, sweepAngle);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.AddCubicBezier(global::System.Numerics.Vector2, global::System.Numerics.Vector2, global::System.Numerics.Vector2)" />
        public new unsafe void AddCubicBezier(global::System.Numerics.Vector2 controlPoint1, global::System.Numerics.Vector2 controlPoint2, global::System.Numerics.Vector2 endPoint)
        {
            // Forwards both control points and the end point as given; the current point of the
            // figure serves as the curve's start on the native side.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddCubicBezier(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, controlPoint1, controlPoint2, endPoint);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.AddLine(global::System.Numerics.Vector2)" />
        public new unsafe void AddLine(global::System.Numerics.Vector2 endPoint)
        {
            // Adds a straight segment to endPoint through the native builder.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddLine(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, endPoint);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.AddLine(float, float)" />
        public new unsafe void AddLine(float x, float y)
        {
            // Coordinate variant of AddLine; x and y reach the native overload unchanged.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddLine(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, x, y);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.AddQuadraticBezier(global::System.Numerics.Vector2, global::System.Numerics.Vector2)" />
        public new unsafe void AddQuadraticBezier(global::System.Numerics.Vector2 controlPoint, global::System.Numerics.Vector2 endPoint)
        {
            // Forwards one control point and the end point to the native quadratic segment call.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddQuadraticBezier(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, controlPoint, endPoint);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.SetFilledRegionDetermination(global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination)" />
        public new unsafe void SetFilledRegionDetermination(global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination filledRegionDetermination)
        {
            // Forwards the fill rule unchanged; the wrapper does not check when in the figure
            // sequence this is called.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.SetFilledRegionDetermination(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, filledRegionDetermination);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.SetSegmentOptions(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureSegmentOptions)" />
        public new unsafe void SetSegmentOptions(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureSegmentOptions figureSegmentOptions)
        {
            // Options are forwarded unchanged; the wrapper keeps no record of them, so reading
            // them back must go through the native object.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.SetSegmentOptions(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, figureSegmentOptions);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop)" />
        public new unsafe void EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop figureLoop)
        {
            // Closes the current figure natively; figureLoop is forwarded without checking whether
            // a figure was begun.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.EndFigure(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, figureLoop);
        }
    
        /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilder.AddGeometry(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry)" />
        public new unsafe void AddGeometry(global::Microsoft.Graphics.Canvas.Geometry.CanvasGeometry geometry)
        {
            // The geometry argument is marshaled and forwarded with no null check in this method.
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathBuilderMethods.AddGeometry(_objRef_global__Microsoft_Graphics_Canvas_Geometry_ICanvasPathBuilder, geometry);
        }
    
        /// <inheritdoc />
        public new void Dispose()
        {
            // Uses the lazily queried IDisposable reference, so the first call also triggers that
            // query, and _inner itself is left in place.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // Constant false, which reduces GetInterface to the IInspectable check followed by
            // TryAs.
            return false;
        }
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // Cleared first so that every early return hands back a zero pointer.
            ppv = default;
            // If this is not an overridable object it should not do custom QI.
            if (IsOverridableInterface(iid) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                // IInspectable queries are left to the runtime's default handling.
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A negative HRESULT from TryAs becomes NotHandled; any other result becomes Handled,
            // with ppv as TryAs set it.
            return ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
    }
}
