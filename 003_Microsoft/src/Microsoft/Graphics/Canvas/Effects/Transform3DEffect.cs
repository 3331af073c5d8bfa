/*
 * Wraps a native WinRT Transform3DEffect so managed code can use it as a Win2D canvas effect. The
 * effect's properties and methods forward to ABI helper methods through a COM interface reference.
 * The ITransform3DEffect reference is fixed at construction, either by activating a new native
 * instance or by casting an existing reference. References for ICanvasEffect, ICanvasImage,
 * IDisposable, IGraphicsEffect and IGraphicsEffectSource are queried from it on first use and
 * cached. Equality and hashing go by native pointer, and ICustomQueryInterface passes COM
 * interface queries through to the native object.
 */
namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.Transform3DEffectRcwFactory]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.Transform3DEffect))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.ITransform3DEffect))]
    public sealed class Transform3DEffect : global::Microsoft.Graphics.Canvas.ICanvasEffect, global::Windows.Graphics.Effects.IGraphicsEffect, global::Windows.Graphics.Effects.IGraphicsEffectSource, global::Microsoft.Graphics.Canvas.ICanvasImage, global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect>
    {
        /// <summary>
        /// Reference to the native object as ITransform3DEffect, assigned once by either
        /// constructor. It is also what IWinRTObject.NativeObject returns, so every other interface
        /// reference in this class is queried from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// The primary interface needs no lazy query because _inner already points at
        /// ITransform3DEffect.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect => _inner;
        /// <summary>
        /// Cache for the ICanvasEffect reference. It is null until the first member that needs it
        /// runs. It is volatile so a reference stored on one thread is seen by readers on another.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        /// <summary>
        /// A non-null cache is returned directly; only the first access, or a race during it, pays
        /// for the interface query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect => ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect ?? Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect()
        {
            // CompareExchange stores the new reference only if the field is still null. When two
            // threads race, the first one to store wins and the other thread's freshly queried
            // reference is dropped. The method then returns the field rather than its own result,
            // so both callers end up with the same cached reference.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect;
        }
        /// <summary>
        /// Same lazy, race-tolerant caching as the ICanvasEffect reference, keyed by the
        /// ICanvasImage IID; both GetBounds overloads go through it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImage => ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage ?? Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage();
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.IID), null);
            return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImage;
        }
        /// <summary>
        /// Same lazy caching, keyed by the IDisposable IID; Dispose is the only member shown that
        /// reads it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Same lazy caching, keyed by the IGraphicsEffectSource IID.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectSourceMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffectSource;
        }
        /// <summary>
        /// Same lazy caching, keyed by the IGraphicsEffect IID; the Name property goes through it.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        private global::WinRT.IObjectReference _objRef_global__Windows_Graphics_Effects_IGraphicsEffect => ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect ?? Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect();
        private global::WinRT.IObjectReference Make___objRef_global__Windows_Graphics_Effects_IGraphicsEffect()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.IID), null);
            return ___objRef_global__Windows_Graphics_Effects_IGraphicsEffect;
        }
        /// <summary>
        /// Activation factory cache shared by all instances. It is only read from the public
        /// constructor.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_Transform3DEffect;
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_Transform3DEffect
        {
            get
            {
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_Transform3DEffect;
                // A cached factory is reused only when it belongs to the caller's current COM
                // context. Otherwise the factory is fetched again by class name and overwrites the
                // cache.
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                // This is a plain assignment, not a CompareExchange, so threads fetching at the
                // same time may each get a factory; the last write stays cached.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_Transform3DEffect = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.Transform3DEffect");
            }
        }
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Creates a new native effect through the activation factory, asking for the
        /// ITransform3DEffect IID.
        /// </summary>
        public unsafe Transform3DEffect()
        {
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__Microsoft_Graphics_Canvas_Effects_Transform3DEffect, global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.IID);
            // ThisPtr reads _inner, so _inner must be assigned before this registration links the
            // wrapper to the native pointer.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>Creates a <see cref="global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect" /> from the specified WinRT object pointer.</summary>
        /// <remarks>This is an advanced API that should rarely be used.</remarks>
        public static unsafe global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect FromAbi(nint thisPtr)
        {
            // A zero pointer yields a null wrapper instead of an exception or an empty object.
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return (global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect)global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps an existing reference by casting it to ITransform3DEffect. Unlike the public
        /// constructor, it does not call RegisterObjectForInterface or ComWrappersHelper.Init.
        /// </summary>
        internal Transform3DEffect(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.IID);
        /// <summary>
        /// Creates the query-interface cache on first access with the same CompareExchange rule. If
        /// threads race, only one dictionary is kept and the others are discarded.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same first-access creation for the per-type data dictionary that IWinRTObject exposes.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Compares native ITransform3DEffect pointers, with a null operand counted as zero. Two
        /// nulls are equal. A null and a live wrapper compare 0 against a nonzero pointer, so they
        /// are unequal. Two distinct managed wrappers over the same native pointer are equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect x, global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect x, global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect y) => !(x == y);
        public bool Equals(global::Microsoft.Graphics.Canvas.Effects.Transform3DEffect other) => this == other;
        public override bool Equals(object obj) => obj is Transform3DEffect that && this == that;
        /// <summary>
        /// The hash uses the same pointer as equality, so wrappers that compare equal also hash
        /// equal.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Native address of the ITransform3DEffect reference, used by equality, hashing and
        /// constructor registration.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// The ICanvasEffect members all forward through the lazily queried ICanvasEffect
        /// reference, so the first of them to run performs the interface query.
        /// </summary>
        public void InvalidateSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, uint sourceIndex, global::Windows.Foundation.Rect invalidRectangle) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.InvalidateSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, sourceIndex, invalidRectangle);
        public global::Windows.Foundation.Rect[] GetInvalidRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetInvalidRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator);
        public global::Windows.Foundation.Rect GetRequiredSourceRectangle(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.ICanvasEffect sourceEffect, uint sourceIndex, global::Windows.Foundation.Rect sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangle(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffect, sourceIndex, sourceBounds);
        public global::Windows.Foundation.Rect[] GetRequiredSourceRectangles(global::Microsoft.Graphics.Canvas.ICanvasResourceCreatorWithDpi resourceCreator, global::Windows.Foundation.Rect outputRectangle, global::Microsoft.Graphics.Canvas.ICanvasEffect[] sourceEffects, uint[] sourceIndices, global::Windows.Foundation.Rect[] sourceBounds) => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.GetRequiredSourceRectangles(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, resourceCreator, outputRectangle, sourceEffects, sourceIndices, sourceBounds);
        /// <summary>
        /// Both bounds overloads go through ICanvasImage. The second one passes a 3x2 transform
        /// that the native side applies when computing the bounds.
        /// </summary>
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator);
        public global::Windows.Foundation.Rect GetBounds(global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::System.Numerics.Matrix3x2 transform) => global::ABI.Microsoft.Graphics.Canvas.ICanvasImageMethods.GetBounds(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImage, resourceCreator, transform);
        /// <summary>
        /// Calls the native object's Dispose through its IDisposable interface. The interface
        /// references cached in this wrapper are not cleared here.
        /// </summary>
        public void Dispose() => global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        /// <summary>
        /// Effect-specific properties such as this one go straight through _inner. No value is kept
        /// on the managed side, so every get and set is a native call.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.EffectBorderMode BorderMode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.get_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.set_BorderMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect, value);
        }
        /// <summary>
        /// Nullable, so a null value can be passed to and returned from the native side. It goes
        /// through the ICanvasEffect reference, as does CacheOutput.
        /// </summary>
        public global::System.Nullable<global::Microsoft.Graphics.Canvas.CanvasBufferPrecision> BufferPrecision
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_BufferPrecision(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public bool CacheOutput
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.get_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ICanvasEffectMethods.set_CacheOutput(_objRef_global__Microsoft_Graphics_Canvas_Effects_ICanvasEffect, value);
        }
        public global::Microsoft.Graphics.Canvas.CanvasImageInterpolation InterpolationMode
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.get_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.set_InterpolationMode(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect, value);
        }
        /// <summary>
        /// Name belongs to IGraphicsEffect, so it uses that lazily queried reference instead of
        /// _inner.
        /// </summary>
        public string Name
        {
            get => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.get_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect);
            set => global::ABI.Windows.Graphics.Effects.IGraphicsEffectMethods.set_Name(_objRef_global__Windows_Graphics_Effects_IGraphicsEffect, value);
        }
        /// <summary>
        /// Goes through ITransform3DEffect; the value is any IGraphicsEffectSource, such as another
        /// effect.
        /// </summary>
        public global::Windows.Graphics.Effects.IGraphicsEffectSource Source
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.get_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.set_Source(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect, value);
        }
        /// <summary>
        /// Matrix4x4 is a struct, so changing a matrix returned by the getter does not change the
        /// effect. The caller must assign the changed matrix back through the setter.
        /// </summary>
        public global::System.Numerics.Matrix4x4 TransformMatrix
        {
            get => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.get_TransformMatrix(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect);
            set => global::ABI.Microsoft.Graphics.Canvas.Effects.ITransform3DEffectMethods.set_TransformMatrix(_objRef_global__Microsoft_Graphics_Canvas_Effects_ITransform3DEffect, value);
        }
        /// <summary>
        /// Returns false for every IID, so no interface query is held back on that ground.
        /// </summary>
        private bool IsOverridableInterface(in global::System.Guid iid) => false;
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv starts as zero so it holds a defined value on the early NotHandled return.
            ppv = global::System.IntPtr.Zero;
            // IInspectable is reported as NotHandled so the runtime's own handling supplies it
            // instead of the native object's.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means success, and ppv then holds the native
            // pointer for the requested IID. Any failure code falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
