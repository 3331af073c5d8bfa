/*
 * Converts GaussianBlurEffect objects between their managed projection and the native interface
 * pointers used for WinRT calls, both one by one and as arrays. Native forms are created for the
 * IID from IGaussianBlurEffectMethods, and pointers are read back through the projected class's
 * FromAbi. The array variants pass those same converters to MarshalInterfaceHelper for each
 * element. The Dispose methods free the marshalers and pointers, and the attribute class wraps a
 * native object in a fresh GaussianBlurEffect.
 */
using static global::WinRT.ExceptionHelpers;

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct GaussianBlurEffect
    {
        /// <summary>
        /// A null object short-circuits to null, so no marshaler exists to dispose in that case.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IGaussianBlurEffectMethods.IID, true) : null;
        /// <summary>
        /// This variant has no null guard and returns an ObjectReferenceValue; both FromManaged and
        /// CreateMarshalerArray go through it.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IGaussianBlurEffectMethods.IID, true);
        
        /// <summary>
        /// Gives a zero pointer for a null marshaler, matching what CreateMarshaler returns for a
        /// null object.
        /// </summary>
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;
        public static global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect.FromAbi(thisPtr);

        /// <summary>
        /// The reference is detached from the temporary value and returned as a caller-owned
        /// pointer, released with DisposeAbi; a null object gives zero without creating anything.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        // CA1416 is unsupported for arrays: https://github.com/dotnet/roslyn-analyzers/issues/5595
		#pragma warning disable CA1416
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.GetAbiArray(box);
        /// <summary>
        /// Allocates a new managed array and converts each native element through FromAbi.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.FromManagedArray(array, (o) => FromManaged(o));
		#pragma warning restore CA1416
		
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) { global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value); }
        /// <summary>
        /// Releases an array marshaler produced by CreateMarshalerArray.
        /// </summary>
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.MarshalerArray array) { global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect>.DisposeMarshalerArray(array); }
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GaussianBlurEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            // Wraps the IInspectable's object reference in a newly constructed GaussianBlurEffect
            // on every call.
            return new global::Microsoft.Graphics.Canvas.Effects.GaussianBlurEffect(inspectable.ObjRef);
        }
    }
}
