/*
 * Wraps a native lock object so that disposing the managed wrapper releases the lock through the
 * native IDisposable interface. The wrapper holds one object reference for its default interface.
 * The IDisposable reference and the two interop dictionaries are created lazily on first use and
 * published with Interlocked.CompareExchange, so concurrent first callers all end up with the same
 * stored instance. Equality and hashing use the native pointer, so two wrappers over the same
 * native object compare equal. Interface queries from the runtime go to the native object, except
 * IInspectable, which is left to the default handling.
 */
using ABI.Microsoft.Graphics.Canvas;
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Threading;
using WinRT;
using ABI.System;
#pragma warning disable CS0169, CS0649, CS1734
namespace Microsoft.Graphics.Canvas
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.CanvasLock))]
    [global::ABI.Microsoft.Graphics.Canvas.CanvasLockRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Graphics.Canvas.ICanvasLock))]
    public sealed class CanvasLock : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.IEquatable<CanvasLock>
    {
        /// <summary>
        /// Reference to the lock's default interface, set once in the constructor; pointer
        /// comparison, NativeObject and the lazy IDisposable query all start from it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Falls back to NativeObject when _inner is null, but NativeObject in this class returns
        /// _inner itself, so both paths read the same reference.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        // Microsoft.Graphics.Canvas.ICanvasLock is the [default] interface of Microsoft.Graphics.Canvas.CanvasLock.

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasLock => _inner;

        private volatile global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // CompareExchange stores the new reference only if the field is still null, so when
            // threads race the first store wins and later results are not kept.
            Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            // Returns the field rather than the local query result, so every caller gets the one
            // stored reference.
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Reads the volatile field first; only the first access, or a race before the field is
        /// set, queries the native object for IDisposable.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        public static global::Microsoft.Graphics.Canvas.CanvasLock FromAbi(nint thisPtr)
        {
            // A zero pointer maps to a null wrapper instead of reaching the marshaller.
            if (thisPtr == default(global::System.IntPtr))
            {
                return null;
            }
        
            return global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.CanvasLock>.FromAbi(thisPtr);
        }

        // Consumes the specified ABI object and takes ownership of one
        // reference to it.
        internal CanvasLock(global::WinRT.IObjectReference objRef)
        {
            // Queries objRef for the lock interface by IID, so a reference to another interface of
            // the same native object is accepted.
            _inner = objRef.As(global::ABI.Microsoft.Graphics.Canvas.ICanvasLockMethods.IID);
        }

        /// <summary>
        /// Null operands compare as a zero pointer, so two nulls are equal and null never equals a
        /// live wrapper; for example, x null and y holding pointer 0x10 compares 0 with 0x10 and
        /// gives false.
        /// </summary>
        public static bool operator ==(CanvasLock x, CanvasLock y) => (x is not null ? x.ThisPtr : default(global::System.IntPtr)) == (y is not null ? y.ThisPtr : default(global::System.IntPtr));
        public static bool operator !=(CanvasLock x, CanvasLock y) => !(x == y);
        public bool Equals(CanvasLock other) => this == other;
        public override bool Equals(object obj) => obj is CanvasLock _ptr && this == _ptr;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that are equal also hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same publish-once pattern as the IDisposable reference: only the first dictionary
            // stored is kept and returned.
            Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Releases this lock.
        /// </summary>
        public void Dispose()
        {
            // This wrapper keeps no disposed flag, so each call reaches the native Dispose, and
            // what a repeated call does is decided there.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        private bool IsOverridableInterface(Guid iid)
        {
            // Returning false means GetInterface below sends every IID except IInspectable to the
            // native object.
            return false;
        }


        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is reported NotHandled so the runtime's own handling supplies it.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;

            // TryAs returns an HRESULT; a non-negative value means the native object supports iid
            // and ppv now holds its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
