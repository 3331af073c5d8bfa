/*
 * Marshals GammaTransferEffect objects and arrays between managed code and native WinRT interface
 * pointers. The single-object methods build marshalers or detached pointers for the IID from
 * IGammaTransferEffectMethods and read pointers back through the projected class's FromAbi. The
 * array methods reuse them on each element via MarshalInterfaceHelper. Release goes through the
 * Dispose methods, and the attribute class lets the runtime wrap a native object as a new
 * GammaTransferEffect.
 */
using static global::WinRT.ExceptionHelpers;

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct GammaTransferEffect
    {
        /// <summary>
        /// Checks for null itself and returns null, skipping marshaler creation; otherwise the
        /// marshaler exposes the IID from IGammaTransferEffectMethods.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IGammaTransferEffectMethods.IID, true) : null;
        /// <summary>
        /// Passes obj straight to MarshalInspectable with no null check of its own, returning a
        /// value-type marshaler that FromManaged detaches.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IGammaTransferEffectMethods.IID, true);
        
        /// <summary>
        /// A null marshaler yields a zero pointer instead of reaching MarshalInterfaceHelper.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;
        /// <summary>
        /// Forwards to the projected class's static FromAbi; FromAbiArray and CopyAbiArray use this
        /// as their converter for each element.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect.FromAbi(thisPtr);

        /// <summary>
        /// Detach moves the reference out of the marshaler value, leaving the caller as owner of
        /// the returned pointer; a null object gives zero.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        // CA1416 is unsupported for arrays: https://github.com/dotnet/roslyn-analyzers/issues/5595
		#pragma warning disable CA1416
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Writes converted elements into the caller's array rather than allocating a new one,
        /// converting each element with FromAbi.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.FromManagedArray(array, (o) => FromManaged(o));
		#pragma warning restore CA1416
		
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) { global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value); }
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.MarshalerArray array) { global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect>.DisposeMarshalerArray(array); }
        /// <summary>
        /// Releases a single native pointer, such as one from FromManaged.
        /// </summary>
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GammaTransferEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // Constructs a new GammaTransferEffect around the IInspectable's object reference each
            // time it runs.
            return new global::Microsoft.Graphics.Canvas.Effects.GammaTransferEffect(inspectable.ObjRef);
        }
    }
}
