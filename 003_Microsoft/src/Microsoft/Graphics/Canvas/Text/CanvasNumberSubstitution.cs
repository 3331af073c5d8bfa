/*
 * Wraps a native Windows Runtime number-substitution object so managed code can create, compare
 * and dispose it. Both public constructors fetch the activation factory and call one of its create
 * methods to get a raw interface pointer. They wrap that pointer as an object reference in _inner,
 * release the raw pointer, and then register this instance against the native pointer. Equality
 * and hashing compare native pointers, so two wrappers over one native object are equal. The
 * IDisposable reference and the interface caches are created lazily and published with
 * compare-exchange, so every thread uses one stored instance.
 */
using ABI.Microsoft.Graphics.Canvas.Text;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using Windows.Foundation;
using static System.Runtime.InteropServices.ComWrappers;
using WinRT;
#pragma warning disable CS0169 // The field '...' is never used
namespace Microsoft.Graphics.Canvas.Text
{
    [WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [WindowsRuntimeHelperType(typeof(ABI.Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution))]
    [global::ABI.Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitutionRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ICanvasNumberSubstitution))]
    public sealed partial class CanvasNumberSubstitution : global::System.IDisposable, ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IEquatable<CanvasNumberSubstitution>
    {
        /// <summary>
        /// Native interface pointer used for registration, equality and hashing; it reads _inner,
        /// so it only means something once _inner is assigned.
        /// </summary>
        private IntPtr ThisPtr => _inner == null?((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private readonly IObjectReference _inner;
        private volatile IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// CompareExchange stores the new reference only while the field is still null, so if two
        /// threads race, the losing reference is dropped and both return the stored one.
        /// </summary>
        private IObjectReference Make___objRef_global__System_IDisposable()
        {
            Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// The IDisposable reference is only looked up on first use, which in this class is
        /// Dispose.
        /// </summary>
        private IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        private IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitution => _inner;
        private static volatile IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitutionFactory;
        private static IObjectReference _objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitutionFactory
        {
            get
            {
                var objRef = ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitutionFactory;
                // A cached factory is reused only inside the COM context it came from; from any
                // other context it is fetched again and overwrites the cache.
                if(objRef is not null && objRef.IsInCurrentContext)
                    return objRef;
            
                return ___objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitutionFactory = WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.Text.CanvasNumberSubstitution", global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasNumberSubstitutionFactoryMethods.IID);
            }
        }
        public unsafe CanvasNumberSubstitution(CanvasNumberSubstitutionMethod method)
        {
            // Create returns a raw interface pointer that this constructor must release after
            // wrapping it.
            IntPtr ptr = _ICanvasNumberSubstitutionFactoryMethods.Create(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitutionFactory, method);
            try
            {
                // Wraps the raw pointer as an object reference for the ICanvasNumberSubstitution
                // interface, which every later native call uses.
                _inner = ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasNumberSubstitutionMethods.IID, false);
            }
            finally
            {
                // Runs even if wrapping throws, so the raw pointer from Create is released on both
                // paths.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            // Registration must follow the assignment of _inner, because ThisPtr reads it.
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }
        public unsafe CanvasNumberSubstitution(CanvasNumberSubstitutionMethod method, string localeName, bool ignoreEnvironmentOverrides)
        {
            // Same sequence as the one-argument constructor, but it passes localeName and
            // ignoreEnvironmentOverrides to the factory as well.
            IntPtr ptr = _ICanvasNumberSubstitutionFactoryMethods.CreateWithLocaleAndIgnoreOverrides(_objRef_global__Microsoft_Graphics_Canvas_Text_ICanvasNumberSubstitutionFactory, method, localeName, ignoreEnvironmentOverrides);
            try
            {
                _inner = ComWrappersSupport.GetObjectReferenceForInterface(ptr, global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasNumberSubstitutionMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(ptr);
            }
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// A zero pointer maps to null instead of a wrapper.
        /// </summary>
        public static CanvasNumberSubstitution FromAbi(IntPtr thisPtr) => thisPtr == default? null: MarshalInspectable<CanvasNumberSubstitution>.FromAbi(thisPtr);
        
        /// <summary>
        /// Wraps an existing reference by converting it to the ICanvasNumberSubstitution interface;
        /// no factory call and no registration happen here.
        /// </summary>
        internal CanvasNumberSubstitution(IObjectReference objRef) => _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.Text.ICanvasNumberSubstitutionMethods.IID);
        /// <summary>
        /// A null operand counts as pointer zero, so two nulls are equal and null never equals a
        /// live wrapper.
        /// </summary>
        public static bool operator ==(CanvasNumberSubstitution x, CanvasNumberSubstitution y) => (x?.ThisPtr ?? System.IntPtr.Zero) == (y?.ThisPtr ?? System.IntPtr.Zero);
        public static bool operator !=(CanvasNumberSubstitution x, CanvasNumberSubstitution y) => !(x == y);
        public bool Equals(CanvasNumberSubstitution other) => this == other;
        public override bool Equals(object obj) => obj is CanvasNumberSubstitution o && this == o;
        /// <summary>
        /// Hashes the same native pointer that == compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        IObjectReference IWinRTObject.NativeObject => _inner;
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            // Same compare-exchange publication as the IDisposable reference: the first dictionary
            // stored wins.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        private volatile ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;
        public void Dispose()
        {
            // Releases native resources through the IDisposable interface of the native object.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        bool IsOverridableInterface(Guid iid)
        {
            // Returns false for every iid, so only the IInspectable test below can decline a query
            // early.
            return false;
        }
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = default;
            // IInspectable is left NotHandled, so the runtime handles it by default.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            { 
                return CustomQueryInterfaceResult.NotHandled;
            }
            // A negative HRESULT from TryAs means the native object lacks the interface; otherwise
            // ppv holds the pointer it returned.
            return ((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) < 0 ? CustomQueryInterfaceResult.NotHandled : CustomQueryInterfaceResult.Handled;
        }
    }
}
