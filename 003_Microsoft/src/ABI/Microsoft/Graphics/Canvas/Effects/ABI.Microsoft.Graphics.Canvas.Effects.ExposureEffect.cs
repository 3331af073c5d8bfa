/*
 * Carries ExposureEffect instances across the WinRT boundary in both directions, one at a time or
 * as arrays. Conversions to native form target the interface whose IID IExposureEffectMethods
 * supplies, and conversions back rely on the projected class's FromAbi. Each array method hands
 * those per-object converters to MarshalInterfaceHelper. Matching Dispose methods free marshalers
 * and native pointers, and the attribute class creates a new ExposureEffect for a native object.
 */
using static global::WinRT.ExceptionHelpers;

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct ExposureEffect
    {
        /// <summary>
        /// Returns null for a null object instead of creating a marshaler for the IID.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.ExposureEffect obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IExposureEffectMethods.IID, true) : null;
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.ExposureEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IExposureEffectMethods.IID, true);
        
        /// <summary>
        /// Maps a null reference to a zero pointer, so a null object marshals as a null interface
        /// pointer.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;
        public static global::Microsoft.Graphics.Canvas.Effects.ExposureEffect FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Effects.ExposureEffect.FromAbi(thisPtr);

        /// <summary>
        /// The reference is detached from the short-lived ObjectReferenceValue and handed to the
        /// caller, who then owns it; DisposeAbi is the release counterpart, and null gives zero.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Effects.ExposureEffect obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        // CA1416 is unsupported for arrays: https://github.com/dotnet/roslyn-analyzers/issues/5595
		#pragma warning disable CA1416
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.ExposureEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.GetAbiArray(box);
        /// <summary>
        /// Builds a new managed array, converting each native element with FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.ExposureEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.ExposureEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Uses FromManaged on each element, so elements become detached references just as in the
        /// single-object case.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.ExposureEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.FromManagedArray(array, (o) => FromManaged(o));
		#pragma warning restore CA1416
		
        /// <summary>
        /// Releases a marshaler returned by CreateMarshaler through the object-typed
        /// MarshalInspectable helper.
        /// </summary>
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) { global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value); }
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.MarshalerArray array) { global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.ExposureEffect>.DisposeMarshalerArray(array); }
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        /// <summary>
        /// Releases a boxed native array such as the one FromManagedArray returns.
        /// </summary>
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ExposureEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // Each call constructs a fresh ExposureEffect wrapper from the IInspectable's object
            // reference.
            return new global::Microsoft.Graphics.Canvas.Effects.ExposureEffect(inspectable.ObjRef);
        }
    }
}
