/*
 * Wraps a native chroma-key effect object in a managed class. The public constructor activates a
 * native instance through a cached activation factory and keeps the returned default-interface
 * reference in _inner. Each property and interface method hands the call to a static ABI helper,
 * together with the interface reference that member belongs to. References for the other
 * interfaces are queried from the same native object on first use and cached; compare-exchange
 * makes concurrent first calls settle on one stored reference. Equality and hashing compare native
 * pointers rather than managed identity, and QueryInterface requests arriving from native code are
 * answered by asking the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using WinRT;

namespace Microsoft.Graphics.Canvas.Effects;

/// <summary>
/// The attributes bind this projected class to its runtime class name, its ABI helper type, its RCW
/// factory and its default interface IChromaKeyEffect.
/// </summary>
[WindowsRuntimeType("Microsoft.Graphics.Canvas")]
[WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect))]
[global::ABI.Microsoft.Graphics.Canvas.Effects.ChromaKeyEffectRcwFactory]
[ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect))]
public sealed class ChromaKeyEffect :
    global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect,
    global::Windows.Graphics.Effects.IGraphicsEffect,
    global::Windows.Graphics.Effects.IGraphicsEffectSource,
    global::Microsoft.Graphics.Canvas.ICanvasImage,
    global::System.IDisposable,
    global::System.Runtime.InteropServices.ICustomQueryInterface,
    global::WinRT.IWinRTObject,
    global::System.Runtime.InteropServices.IDynamicInterfaceCastable,
    global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect>
{
    /// <summary>
    /// Holds the reference for the default IChromaKeyEffect interface and is set once by either
    /// constructor. NativeObject returns this same reference, so every lazily queried interface
    /// reference below is derived from it.
    /// </summary>
    private readonly global::WinRT.IObjectReference _inner;
    /// <summary>
    /// Each of these volatile fields caches the reference for one further interface of the same
    /// native object. The field stays null until the matching Make method fills it on first use,
    /// and volatile makes a reference published by another thread visible to later reads.
    /// </summary>
    private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
    private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
    private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
    private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
    private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;

    /// <summary>
    /// This is the raw native pointer of the default interface. The constructor's registration, the
    /// equality operators and GetHashCode all key on this value.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP006:Implement IDisposable.", Justification = "Native type is projected.")]
    private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

    /// <summary>
    /// No lazy query is needed here because _inner already is this interface, so the
    /// chroma-key-specific properties use it directly.
    /// </summary>
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect => _inner;

    private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
    {
        // The query result is stored only if the field is still null. If two threads race, the
        // loser's reference is dropped and both end up sharing the winner's.
        Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
        // The field is read again instead of returning the local query result, so that a thread
        // which lost the race returns the stored winner.
        return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
    }
    /// <summary>
    /// Once the field is filled, later accesses return it without calling As again; only first or
    /// racing accesses pay for the query.
    /// </summary>
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();

    private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
    {
        // Same pattern as above, for ICanvasImage; both GetBounds overloads use this reference.
        Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
        return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
    }
    private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();

    private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
    {
        // Same pattern, for IDisposable; Dispose is the only member that reads this reference.
        Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
        return ___objRef_global__System_IDisposable;
    }
    private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

    private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
    {
        // Same pattern, for IGraphicsEffectSource.
        Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
        return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
    }
    private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();

    private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
    {
        // Same pattern, for IGraphicsEffect, which backs the Name property.
        Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
        return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
    }
    private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();

    /// <summary>
    /// Caches the activation factory for the whole type, shared by every instance.
    /// </summary>
    private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ChromaKeyEffect;
    /// <summary>
    /// The cached factory is reused only while IsInCurrentContext reports true. Otherwise a fresh
    /// factory is fetched by runtime class name and overwrites the old one. This is a plain
    /// assignment rather than a compare-exchange, so threads racing here may each fetch a factory
    /// and the last write wins.
    /// </summary>
    private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ChromaKeyEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ChromaKeyEffect is { } objRef && objRef.IsInCurrentContext ? objRef : ___objRef_global__Microsoft_Graphics_Canvas_Effects_ChromaKeyEffect = ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect");

    /// <summary>
    /// Creates a new <see cref="ChromaKeyEffect"/>.
    /// </summary>
    public ChromaKeyEffect()
    {
        // Creates the native instance through the factory and asks for the IChromaKeyEffect IID,
        // so _inner holds the default interface from the start.
        _inner = ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_ChromaKeyEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.IID);
        // Associates this managed wrapper with ThisPtr. The pointer only exists once _inner is
        // set, so this call has to follow the activation line.
        ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
        ComWrappersHelper.Init(_inner, false);
    }

    /// <summary>
    /// Creates a <see cref="ChromaKeyEffect"/> from a native pointer.
    /// </summary>
    /// <param name="thisPtr">The native pointer.</param>
    /// <returns>The <see cref="ChromaKeyEffect"/> object.</returns>
    public static global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect FromAbi(nint thisPtr)
    {
        // A zero pointer maps to a null wrapper without entering the marshaling layer.
        if (thisPtr == default)
        {
            return null;
        }
        // For a nonzero pointer, MarshalInspectable supplies the managed ChromaKeyEffect for that
        // native object.
        return MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect>.FromAbi(thisPtr);
    }

    /// <summary>
    /// Wraps an existing reference instead of activating a new instance, and performs neither the
    /// registration nor the Init call that the public constructor makes.
    /// </summary>
    internal ChromaKeyEffect(WinRT.IObjectReference objRef)
    {
        // As queries for IChromaKeyEffect, so _inner holds the default interface whichever
        // interface objRef referred to.
        _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.IID);
    }
    
    /// <summary>
    /// A null operand counts as pointer zero. Two nulls are therefore equal, and two distinct
    /// wrappers whose default-interface pointers match are also equal.
    /// </summary>
    public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect x, global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);
    /// <summary>
    /// Defined as the negation of ==, so the two operators cannot disagree.
    /// </summary>
    public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect x, global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect y) => !(x == y);
    /// <summary>
    /// Typed equality reuses the pointer comparison in the == operator.
    /// </summary>
    public bool Equals(global::Microsoft.Graphics.Canvas.Effects.ChromaKeyEffect other) => this == other;
    /// <summary>
    /// Objects of any other type, and null, compare unequal here; a ChromaKeyEffect falls through
    /// to the pointer comparison.
    /// </summary>
    public override bool Equals(object obj) => obj is ChromaKeyEffect other && this == other;
    /// <summary>
    /// Hashes the same pointer that == compares, so wrappers that are equal also hash alike.
    /// </summary>
    public override int GetHashCode() => ThisPtr.GetHashCode();

    bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

    /// <summary>
    /// The Make methods, the constructor's Init call and GetInterface all reach the native object
    /// through this property.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("IDisposableAnalyzers.Correctness", "IDISP007:Don't dispose injected.", Justification = "Causes AV.")]
    global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

    /// <summary>
    /// Lazily created per-instance cache of interface references keyed by RuntimeTypeHandle, built
    /// with the same compare-exchange pattern as the interface fields.
    /// </summary>
    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
    System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
    {
        // If two threads race, the losing thread's new dictionary is discarded and both return the
        // one that was stored first.
        Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
        return _queryInterfaceCache;
    }

    /// <summary>
    /// Second lazily created per-instance dictionary keyed by RuntimeTypeHandle, this one holding
    /// arbitrary objects.
    /// </summary>
    private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
    System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
    private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
    {
        // Same race handling as MakeQueryInterfaceCache, so all callers see a single dictionary.
        Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
        return _additionalTypeData;
    }

    /// <inheritdoc />
#pragma warning disable CS0108
    public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
#pragma warning restore CS0108

    /// <inheritdoc />
#pragma warning disable CS0108
    public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
#pragma warning restore CS0108

    /// <inheritdoc />
#pragma warning disable CS0108
    public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
#pragma warning restore CS0108

    /// <inheritdoc />
#pragma warning disable CS0108
    public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
#pragma warning restore CS0108

    /// <inheritdoc />
#pragma warning disable CS0108
    public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
#pragma warning restore CS0108

    /// <inheritdoc />
#pragma warning disable CS0108
    public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
#pragma warning restore CS0108

    /// <inheritdoc />
#pragma warning disable CS0108
    public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
#pragma warning restore CS0108

    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect.BufferPrecision"/>
    public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
    {
        // BufferPrecision and CacheOutput belong to ICanvasEffect, so they go through the lazily
        // queried ICanvasEffect reference. The chroma-key properties below use _inner instead.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.ICanvasEffect.CacheOutput"/>
    public bool CacheOutput
    {
        // No managed copy is kept, so a get always reads whatever the native effect currently
        // holds.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect.Color"/>
    public global::Windows.UI.Color Color
    {
        // Color is a native property in its own right; its getter and setter touch nothing but the
        // native value.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.get_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.set_Color(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect.ColorHdr"/>
    public global::System.Numerics.Vector4 ColorHdr
    {
        // ColorHdr has its own getter and setter, and this class passes the Vector4 to and from
        // the native side unchanged.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.get_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.set_ColorHdr(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect.Feather"/>
    public bool Feather
    {
        // Feather is forwarded straight to the native effect, with no validation or caching in
        // this class.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.get_Feather(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.set_Feather(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect.InvertAlpha"/>
    public bool InvertAlpha
    {
        // InvertAlpha is forwarded the same way, with no managed state involved.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.get_InvertAlpha(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.set_InvertAlpha(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect, value);
    }
    /// <inheritdoc cref="global::Windows.Graphics.Effects.IGraphicsEffect.Name"/>
    public string Name
    {
        // Name belongs to IGraphicsEffect, so the first access triggers that interface's lazy
        // query.
        get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
        set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect.Source"/>
    public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
    {
        // The source object is handed to the native effect; no managed field keeps it, so the
        // getter returns what the native side reports.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect, value);
    }
    /// <inheritdoc cref="global::Microsoft.Graphics.Canvas.Effects.IChromaKeyEffect.Tolerance"/>
    public float Tolerance
    {
        // Tolerance is passed on without any range check here; whatever values are accepted or
        // rejected is decided on the native side.
        get => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.get_Tolerance(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect);
        set => global::ABI.Microsoft.Graphics.Canvas.Effects.IChromaKeyEffectMethods.set_Tolerance(_objRef_global__Microsoft_Graphics_Canvas_Effects_IChromaKeyEffect, value);
    }
    /// <summary>
    /// Returns false for every IID, so the IInspectable comparison alone decides GetInterface's
    /// early exit.
    /// </summary>
    private bool IsOverridableInterface(Guid iid) => false;
    global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out nint ppv)
    {
        // ppv is zeroed first, so every NotHandled path leaves the out parameter at zero.
        ppv = default;
        // IInspectable requests are declined here, which leaves them to the runtime's own
        // handling.
        if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
        // TryAs returns an HRESULT. A non-negative value means the native object supplied the
        // interface, and ppv then holds its pointer.
        if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
        {
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
        }
        // When the native object lacks the interface, NotHandled lets the runtime continue with
        // its default lookup.
        return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
    }
}
