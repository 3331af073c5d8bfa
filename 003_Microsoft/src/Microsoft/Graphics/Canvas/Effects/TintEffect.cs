/*
 * Wraps a native Windows Runtime tint effect object so .NET code can use it as a canvas effect and
 * image. Each public member forwards to a native interface function, passing the object reference
 * for that interface. The constructor activates the runtime class through a cached activation
 * factory and stores the tint-effect interface reference in _inner. _inner is also the native
 * object that the other interface references are queried from. Those references are created on
 * first use and cached with a compare-exchange, so threads that race on the first call all end up
 * with one stored reference. Equality and hashing compare native pointers, not wrapper identity.
 */
namespace Microsoft.Graphics.Canvas.Effects {

/// <summary>
/// Sealed projection class; besides the interfaces it forwards, it supports custom QueryInterface
/// and dynamic interface casting through the native object.
/// </summary>
[global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
[global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.TintEffect))]
[global::ABI.Microsoft.Graphics.Canvas.Effects.TintEffectRcwFactory]
[global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.ITintEffect))]
public unsafe sealed class TintEffect :
    global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
    global::Windows.Graphics.Effects.IGraphicsEffect,
    global::Windows.Graphics.Effects.IGraphicsEffectSource,
    global::Microsoft.Graphics.Canvas.ICanvasImage,
    global::System.IDisposable,
    global::System.Runtime.InteropServices.ICustomQueryInterface,
    global::WinRT.IWinRTObject,
    global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
    global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.TintEffect>
{
    /// <summary>
    /// Native interface pointer of the wrapped object, used for equality, hashing and registration;
    /// both branches end at the reference in _inner, because NativeObject returns _inner.
    /// </summary>
    private nint ThisPtr => _inner == null ? (((global::WinRT.IWinRTObject)this).NativeObject).ThisPtr : _inner.ThisPtr;

    /// <summary>
    /// Reference to the tint-effect interface, assigned once by either constructor and never
    /// replaced; every lazily queried interface reference below is derived from it.
    /// </summary>
    private readonly WinRT.IObjectReference _inner;
    /// <summary>
    /// Cached ICanvasEffect reference; volatile so a thread that sees it non-null also sees the
    /// fully built reference.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;

    /// <summary>
    /// Queries the native object for ICanvasEffect and stores the result only if the field is still
    /// null; if two threads race, the later query result is dropped and both return whichever
    /// reference was stored first.
    /// </summary>
    private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
    {
        global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
        return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
    }
    /// <summary>
    /// Fast path returns the cached reference; the query runs only while the field is still null.
    /// </summary>
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();


    /// <summary>
    /// Cached ICanvasImage reference, filled by the same compare-exchange pattern; used only by the
    /// two GetBounds overloads.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;

    private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
    {
        global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
        return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
    }
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();


    /// <summary>
    /// Cached IDisposable reference, queried on the first Dispose call rather than at construction.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;

    private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
    {
        global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
        return ___objRef_global__System_IDisposable;
    }
    private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();


    /// <summary>
    /// No query is needed here because _inner already holds the tint-effect interface.
    /// </summary>
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect => _inner;


    /// <summary>
    /// Cached IGraphicsEffectSource reference, built the same way as the others; no member in this
    /// class reads it.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;

    private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
    {
        global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
        return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
    }
    private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();


    /// <summary>
    /// Cached IGraphicsEffect reference; only the Name property uses it.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;

    private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
    {
        global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
        return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
    }
    private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();


    /// <summary>
    /// Activation factory shared by all instances; static, so it is fetched once per context rather
    /// than once per object.
    /// </summary>
    private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_TintEffect;

    private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_TintEffect {
        get {
            // Reuses the cached factory only when it belongs to the current context; otherwise it
            // fetches a new one and overwrites the field without a compare-exchange, so concurrent
            // callers may each fetch one and the last write wins.
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_TintEffect is var objRef && objRef is not null && objRef.IsInCurrentContext ? objRef : ___objRef_global__Microsoft_Graphics_Canvas_Effects_TintEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.TintEffect");
        }
    }

    /// <summary>
    /// Order matters: _inner must be assigned before ThisPtr is read, since ThisPtr dereferences
    /// it; registration then maps that native pointer to this wrapper before the reference is
    /// initialised.
    /// </summary>
    public TintEffect()
    {
        _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_TintEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.IID);
        global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
        global::WinRT.ComWrappersHelper.Init(_inner, false);
    }

    /// <summary>
    /// Fetches the activation factory fresh on every call, bypassing the static cache, and casts it
    /// to the requested interface type.
    /// </summary>
    public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.TintEffect").AsInterface<I>();

    private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffectStatics;

    private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffectStatics {
        get {
            // Statics-interface factory, cached per context with the same check-and-overwrite
            // logic as the activation factory above.
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffectStatics is var objRef && objRef is not null && objRef.IsInCurrentContext ? objRef : ___objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffectStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.TintEffect", global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectStaticsMethods.IID);
        }
    }

    /// <summary>
    /// Static query answered by the native statics interface; it needs no instance.
    /// </summary>
    public static bool IsSupported => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectStaticsMethods.get_IsSupported(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffectStatics);
    /// <summary>
    /// A zero pointer yields null without touching the marshaler; any other pointer is turned into
    /// a wrapper by the WinRT marshaling helper.
    /// </summary>
    public static global::Microsoft.Graphics.Canvas.Effects.TintEffect FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.TintEffect>.FromAbi(thisPtr);

    /// <summary>
    /// Wraps an existing native reference by querying it for the tint-effect interface; unlike the
    /// public constructor it neither activates a new object nor registers or initialises the
    /// wrapper.
    /// </summary>
    internal TintEffect(global::WinRT.IObjectReference objRef)
    {
        _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.IID);
    }

    /// <summary>
    /// Each side maps to its native pointer, with null mapped to zero; two nulls are therefore
    /// equal, and two separate wrappers around the same native pointer are also equal.
    /// </summary>
    public static bool operator ==(TintEffect x, TintEffect y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
    public static bool operator !=(TintEffect x, TintEffect y) => !(x == y);
    /// <summary>
    /// Typed and object equality both delegate to the pointer comparison; a non-TintEffect object
    /// is never equal.
    /// </summary>
    public bool Equals(TintEffect other) => this == other;
    public override bool Equals(object obj) => obj is TintEffect that && this == that;
    /// <summary>
    /// Hashes the same native pointer that == compares, so equal wrappers give equal hash codes.
    /// </summary>
    public override int GetHashCode() => ThisPtr.GetHashCode();

    bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
    /// <summary>
    /// Exposes _inner as the native object, which is what the lazy interface queries and
    /// GetInterface call into.
    /// </summary>
    global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

    /// <summary>
    /// Creates the query-interface cache on first access; the compare-exchange keeps only the first
    /// dictionary if two threads race, and both return that one.
    /// </summary>
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
    {
        System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
        return _queryInterfaceCache;
    }

    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
    global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

    /// <summary>
    /// Same lazy, race-tolerant creation for the per-type data dictionary used by the WinRT
    /// runtime.
    /// </summary>
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
    {
        System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
        return _additionalTypeData;
    }

    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

    /// <summary>
    /// Effect-region calls forward to the native ICanvasEffect functions, passing their arguments
    /// through unchanged; the first such call triggers the interface query.
    /// </summary>
    public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
    public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
    public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
    public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
    /// <summary>
    /// Both GetBounds overloads go through the ICanvasImage reference; the second also passes a
    /// transform to the native call.
    /// </summary>
    public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
    public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
    /// <summary>
    /// Forwards to the native IDisposable, queried on the first call.
    /// </summary>
    public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
    /// <summary>
    /// Nullable buffer precision, forwarded through ICanvasEffect like CacheOutput below.
    /// </summary>
    public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value); }
    public bool CacheOutput { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value); }
    /// <summary>
    /// Tint-specific properties (ClampOutput, Color, ColorHdr, Source) use _inner directly, with no
    /// extra interface query.
    /// </summary>
    public bool ClampOutput { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.get_ClampOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.set_ClampOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect, value); }
    public global::Windows.UI.Color Color { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.get_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.set_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect, value); }
    public global::System.Numerics.Vector4 ColorHdr { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.get_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.set_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect, value); }
    /// <summary>
    /// Name comes from IGraphicsEffect rather than the tint-effect interface, so its first access
    /// triggers that query.
    /// </summary>
    public string Name { get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect); set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value); }
    public global::Windows.Graphics.Effects.IGraphicsEffectSource Source { get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect); set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITintEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITintEffect, value); }
    /// <summary>
    /// Always false, so in GetInterface only IInspectable is left to the runtime's default
    /// handling.
    /// </summary>
    private bool IsOverridableInterface(global::System.Guid iid) =>
        false;

    /// <summary>
    /// Answers COM queries for this wrapper by delegating to the native object, except for
    /// IInspectable.
    /// </summary>
    global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
    {
        // Clears ppv first so every NotHandled path returns a zero pointer.
        ppv = default;
        // IInspectable is returned as NotHandled so that the runtime's own handling supplies it
        // rather than the native object.
        if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
        // A non-negative HRESULT from TryAs means the native object supports the interface, and
        // ppv already holds its pointer.
        if(((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
    }

};
}
