/*
 * Wraps a native Windows Runtime effect object that exposes a source image, an alpha mode and a 3D
 * transfer table, and forwards its properties and methods to that object through per-interface
 * object references. The public constructor gets the class factory, activates a native instance,
 * keeps the returned reference as _inner, and ties this wrapper to its native pointer. References
 * for the other interfaces are queried from the native object on first use and then cached, so
 * each interface is looked up about once per wrapper. Equality, hashing and COM interface queries
 * all work from the native pointer, so two wrappers over one native object compare equal.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
[global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
[global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.TableTransfer3DEffect))]
[global::ABI.Microsoft.Graphics.Canvas.Effects.TableTransfer3DEffectRcwFactory]
[global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffect))]
public sealed class TableTransfer3DEffect : global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<TableTransfer3DEffect>
{
    /// <summary>
    /// Reference for the class's own interface, set once by whichever constructor runs. It is also
    /// the NativeObject handed to the runtime, and AlphaMode, Source and Table call through it
    /// directly with no extra query.
    /// </summary>
    private readonly global::WinRT.IObjectReference _inner;
    /// <summary>
    /// Lazily filled caches, one per implemented interface, which start null and are set once by
    /// the matching Make method. They are volatile so that a thread reading a field sees a
    /// reference another thread fully published.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
    private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
    private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
    private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
    private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
    /// <summary>
    /// Factory reference shared by all instances; the getter below may replace it when the stored
    /// one was obtained in a different COM context.
    /// </summary>
    private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_TableTransfer3DEffect;

    /// <summary>
    /// Raw native pointer, used for wrapper registration, equality and hashing.
    /// </summary>
    private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect => _inner;
    /// <summary>
    /// Queries the native object for the interface IID, then stores the result only if the field is
    /// still null. When two threads race, both query, the first CompareExchange stores its result A
    /// and returns null so `??` rereads the field and yields A, and the second gets A back and
    /// drops its own result, so every caller ends up with one shared reference.
    /// </summary>
    private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null) ?? ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
    /// <summary>
    /// Fast path reads the cached field and only calls the Make method while the field is still
    /// null; the other interface properties below follow the same pattern.
    /// </summary>
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
    private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null) ?? ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
    private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null) ?? ___objRef_global__System_IDisposable;
    private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
    private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null) ?? ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
    private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
    private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null) ?? ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
    private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
    private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_TableTransfer3DEffect
    {
        get
        {
            // The cached factory is reused only when it exists and is usable from the calling
            // context. Otherwise a fresh factory is fetched and written to the shared field, so
            // calls from different contexts may overwrite each other's entry.
            if (___objRef_global__Microsoft_Graphics_Canvas_Effects_TableTransfer3DEffect is { } _objRef && _objRef.IsInCurrentContext)
            {
                return _objRef;
            }
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_TableTransfer3DEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.TableTransfer3DEffect");
        }
    }

    public TableTransfer3DEffect()
    {
        // The static factory property is read here, so the first construction is what fetches the
        // factory; the new instance is returned already queried for the class's own interface.
        _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_TableTransfer3DEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.IID);
        // Maps the native pointer back to this managed wrapper, using the pointer of the _inner
        // just assigned, so _inner must be set before this line.
        global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
        // Receives the reference set above, so it has to run after activation.
        global::WinRT.ComWrappersHelper.Init(_inner, false);
    }
    public static global::Microsoft.Graphics.Canvas.Effects.TableTransfer3DEffect FromAbi(nint thisPtr)
    {
        // A zero pointer yields null without touching the marshaling helper.
        if (thisPtr == default) return default;
        return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.TableTransfer3DEffect>.FromAbi(thisPtr);
    }
    internal TableTransfer3DEffect(global::WinRT.IObjectReference objRef)
    {
        // Wraps an existing reference by querying it for the class interface; unlike the public
        // constructor, it neither activates nor registers anything.
        _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.IID);
    }
    /// <summary>
    /// Compares native pointers, with null mapped to zero: two nulls are equal, and a null and a
    /// live wrapper are not.
    /// </summary>
    public static bool operator ==(TableTransfer3DEffect x, TableTransfer3DEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
    public static bool operator !=(TableTransfer3DEffect x, TableTransfer3DEffect y) => !(x == y);
    public bool Equals(global::Microsoft.Graphics.Canvas.Effects.TableTransfer3DEffect other) => this == other;
    public override bool Equals(object obj) => obj is TableTransfer3DEffect other && this == other;
    /// <summary>
    /// Hashes the same pointer that equality compares, so equal wrappers get equal hash codes.
    /// </summary>
    public override int GetHashCode() => ThisPtr.GetHashCode();
    bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
    /// <summary>
    /// The runtime's view of the native object is the same reference held in _inner.
    /// </summary>
    global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
    /// <summary>
    /// Creates the cache on first access with the same CompareExchange publish-once pattern as the
    /// interface references.
    /// </summary>
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
    global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
    /// <summary>
    /// Per-type data store, created lazily with the same pattern as the cache above.
    /// </summary>
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
    /// <summary>
    /// The first call to any ICanvasEffect member triggers the lazy query for that interface; later
    /// calls reuse the cached reference.
    /// </summary>
    public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
    /// <summary>
    /// The returned rectangle array comes from the native call.
    /// </summary>
    public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
    public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
    /// <summary>
    /// The three parallel arrays are passed through unchanged; any check that their lengths match
    /// is left to the native side.
    /// </summary>
    public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
    /// <summary>
    /// Both GetBounds overloads go through the lazily cached ICanvasImage reference; the second
    /// also passes a transform for the bounds calculation.
    /// </summary>
    public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
    public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
    /// <summary>
    /// Forwards disposal to the native object through its IDisposable interface; the managed
    /// wrapper keeps its cached references afterwards.
    /// </summary>
    public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
    public global::Microsoft.Graphics.Canvas.CanvasAlphaMode AlphaMode
    {
        // Read and written through _inner, the class interface, not through one of the lazily
        // queried references.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.get_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.set_AlphaMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect, value);
    }
    public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
    {
        // The value is nullable, and it is passed to the native setter and returned from the
        // getter as is.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
    }
    public bool CacheOutput
    {
        // Forwarded through the ICanvasEffect reference like BufferPrecision.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
    }
    public string Name
    {
        // Name is reached through the IGraphicsEffect interface, so its first use queries and
        // caches that reference.
        get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
        set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
    }
    public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
    {
        // Source is typed as the general effect source interface, so an image or another effect
        // can be chained in here.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect, value);
    }
    public global::Microsoft.Graphics.Canvas.Effects.EffectTransferTable3D Table
    {
        // The table object is passed to and from the native setter and getter.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.get_Table(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITableTransfer3DEffectMethods.set_Table(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITableTransfer3DEffect, value);
    }
    /// <summary>
    /// No IID is treated as overridable here, so the check below depends only on the IInspectable
    /// comparison.
    /// </summary>
    private bool IsOverridableInterface(in global::System.Guid iid) => false;
    unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
    {
        // The out pointer is zeroed first so that both NotHandled paths return a null pointer.
        ppv = default;
        // IInspectable is left NotHandled so the runtime answers that query itself and does not
        // use the native object's answer.
        if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
        // TryAs returns an HRESULT, and any non-negative value means success with ppv holding the
        // native interface. For example an IID the native object lacks gives a negative value and
        // falls through to NotHandled.
        if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
    }
}
}
