/*
 * Wraps a native Windows Runtime color management profile so .NET code can create and read it.
 * Instances come from the public constructor, which goes through a cached activation factory, or
 * from the static Create helpers, which go through a cached statics interface. They can also come
 * from FromAbi or the internal constructor when a native pointer or reference already exists. Each
 * public property and Dispose forwards to a native interface reference. Equality and hashing
 * compare native pointers rather than managed identity, and the lazily built caches are filled
 * once through CompareExchange so concurrent first use stores a single instance.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 0649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // Type is for evaluation purposes only and is subject to change or removal in future updates.

namespace Microsoft.Graphics.Canvas.Effects
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Graphics.Canvas.Effects.ColorManagementProfile))]
    [global::ABI.Microsoft.Graphics.Canvas.Effects.ColorManagementProfileRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.Effects.IColorManagementProfile))]
    public sealed class ColorManagementProfile : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<ColorManagementProfile>
    {
        /// <summary>
        /// The native profile interface reference that instance members call through; it is set
        /// once by either constructor and is also what NativeObject returns.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Stays null until Dispose first needs the IDisposable interface of the native object.
        /// </summary>
        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable = null;
        /// <summary>
        /// Static and shared by every instance; the getter replaces it when the stored reference is
        /// not valid in the calling context.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileFactory = null;
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics = null;
        /// <summary>
        /// Built on first access by MakeQueryInterfaceCache and handed to the interop runtime
        /// through IWinRTObject.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache = null;
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData = null;

        /// <summary>
        /// Raw native pointer that the equality operators and GetHashCode compare, so two wrappers
        /// over one native object count as equal.
        /// </summary>
        private nint ThisPtr { get => _inner is object ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr; }

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfile => _inner;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Only the first thread to store wins; a reference queried by a losing thread is not
            // stored, and every caller returns the stored value.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileFactory
        {
            get
            {
                // Read once into a local so the null check, the context check and the return all
                // see the same reference even if another thread overwrites the field.
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileFactory;
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }

                // A reference obtained in another context is not reused; a fresh factory is
                // fetched and overwrites the cache, so the field holds the most recently fetched
                // one.
                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileFactory = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ColorManagementProfile", global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileFactoryMethods.IID);
            }
        }
        public ColorManagementProfile(global::Microsoft.Graphics.Canvas.Effects.CanvasColorSpace colorSpace)
        {
            // Asks the native factory to build a profile for the given color space and receives a
            // raw interface pointer.
            nint ptr = global::ABI.Microsoft.Graphics.Canvas.Effects.ColorManagementProfile._IColorManagementProfileFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileFactory, colorSpace);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.IID, false);
            }
            finally
            {
                // Runs whether or not wrapping succeeds, so the raw pointer from Create is
                // released even when GetObjectReferenceForInterface throws.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Must come after _inner is assigned, because ThisPtr reads it to get the pointer
            // being registered for this wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Fetches the activation factory again on every call instead of using the cached fields,
        /// then casts it to the requested interface type.
        /// </summary>
        public static I As<I>()
        {
            return global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ColorManagementProfile").AsInterface<I>();
        }

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics
        {
            get
            {
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics;
                if (objRef is not null && objRef.IsInCurrentContext)
                {
                    return objRef;
                }

                return ___objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Effects.ColorManagementProfile", global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Passes the ICC profile bytes to the native statics interface and returns the wrapper its
        /// ABI helper produces.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfile CreateCustom(byte[] iccProfile)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileStaticsMethods.CreateCustom(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics, iccProfile);
        }
        public static global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfile CreateSimple(global::Microsoft.Graphics.Canvas.Effects.ColorManagementSimpleProfile simpleProfile)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileStaticsMethods.CreateSimple(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics, simpleProfile);
        }
        public static global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfile CreateExtended(global::Windows.Graphics.Display.ExtendedColorSpace colorSpace)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileStaticsMethods.CreateExtended(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics, colorSpace);
        }
        /// <summary>
        /// Asks the native side whether the given profile type can be used with the given device.
        /// </summary>
        public static bool IsSupported(global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfileType type, global::Microsoft.Graphics.Canvas.CanvasDevice device)
        {
            return global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileStaticsMethods.IsSupported(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfileStatics, type, device);
        }

        public static global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfile FromAbi(nint thisPtr)
        {
            // A zero pointer maps to null rather than to a wrapper around nothing.
            if (thisPtr == global::System.IntPtr.Zero)
                return null;

            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfile>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Used when a reference already exists; unlike the public constructor it neither registers
        /// the wrapper nor calls ComWrappersHelper.Init.
        /// </summary>
        internal ColorManagementProfile(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.IID);
        }

        /// <summary>
        /// Returns true if both objects represent the same underlying native object.
        /// </summary>
        /// <remarks>
        /// Read more about C# object equality at https://learn.microsoft.com/dotnet/csharp/programming-guide/statements-expressions-operators/equality-comparisons.
        /// </remarks>
        public static bool operator ==(ColorManagementProfile x, ColorManagementProfile y)
        {
            // A null operand counts as pointer zero, so two nulls compare equal, while null
            // against a live profile compares zero with a non-zero pointer and gives false.
            return (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        }
        /// <summary>
        /// Returns false if both objects represent the same underlying native object.
        /// </summary>
        /// <remarks>
        /// Read more about C# object equality at https://learn.microsoft.com/dotnet/csharp/programming-guide/statements-expressions-operators/equality-comparisons.
        /// </remarks>
        public static bool operator !=(ColorManagementProfile x, ColorManagementProfile y)
        {
            // Defined through == so the two operators cannot disagree.
            return !(x == y);
        }
        /// <summary>
        /// Returns true if both objects represent the same underlying native object, false otherwise.
        /// </summary>
        /// <remarks>
        /// Read more about C# object equality at https://learn.microsoft.com/dotnet/csharp/programming-guide/statements-expressions-operators/equality-comparisons.
        /// </remarks>
        public bool Equals(ColorManagementProfile other)
        {
            return this == other;
        }

        /// <summary>
        /// Returns true if the current object represents the same underlying native object as the input object, false otherwise.
        /// </summary>
        /// <remarks>
        /// Read more about C# object equality at https://learn.microsoft.com/dotnet/csharp/programming-guide/statements-expressions-operators/equality-comparisons.
        /// </remarks>
        public override bool Equals(object obj)
        {
            var other = obj as ColorManagementProfile;
            // Gives false for null and for any object that is not a ColorManagementProfile before
            // comparing pointers.
            return other is not null && this == other;
        }

        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        /// <summary>
        /// Returns the same reference ThisPtr falls back to, so native identity is always read from
        /// _inner.
        /// </summary>
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same publish-once pattern as the IDisposable reference: a dictionary built by a
            // losing thread is dropped, and callers get the stored one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Built lazily like the query cache, so wrappers that never need extra type data never
            // allocate it.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }


        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public void Dispose()
        {
            // Calls Dispose on the native object through the lazily queried IDisposable reference;
            // the first call triggers that query.
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }

        public global::Microsoft.Graphics.Canvas.Effects.CanvasColorSpace ColorSpace
        {
            // Each read crosses into native code; no value is cached on the managed side.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.get_ColorSpace(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfile);
        }
        public global::Windows.Graphics.Display.ExtendedColorSpace ExtendedColorSpace
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.get_ExtendedColorSpace(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfile);
        }
        /// <summary>
        /// Returns the ICC bytes as the native object reports them at the time of the call.
        /// </summary>
        public byte[] IccProfile
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.get_IccProfile(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfile);
        }
        /// <summary>
        /// Nullable, so a profile built another way can report no simple profile.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Effects.ColorManagementSimpleProfile? SimpleProfile
        {
            get => ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.get_SimpleProfile(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfile);
        }
        public global::Microsoft.Graphics.Canvas.Effects.ColorManagementProfileType Type
        {
            // Reports which kind of profile this is, matching the Create method or constructor
            // that produced it.
            get => ABI.Microsoft.Graphics.Canvas.Effects.IColorManagementProfileMethods.get_Type(_objRef_global__Microsoft_Graphics_Canvas_Effects_IColorManagementProfile);
        }
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // Always false, so GetInterface never skips an interface ID for being overridable.
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = global::System.IntPtr.Zero;
            // IInspectable is left NotHandled so the runtime answers that query itself.
            if (this.IsOverridableInterface(iid) || (global::WinRT.Interop.IID.IID_IInspectable == iid))
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Any other interface ID is queried on the native object; a non-negative result means
            // the interface was found and ppv holds it.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // Reached when the native query fails; ppv was set to zero at the start of the method.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
