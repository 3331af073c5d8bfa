/*
 * Moves EmbossEffect objects, singly or in arrays, between the managed projected class and native
 * interface pointers. Outbound conversions use the IID from IEmbossEffectMethods, and inbound
 * pointers return through the projected class's FromAbi. The array methods run these single-object
 * converters on each element through MarshalInterfaceHelper. The Dispose methods release what the
 * outbound methods create, and the attribute class lets the runtime wrap a native object in a new
 * EmbossEffect.
 */
using static global::WinRT.ExceptionHelpers;

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct EmbossEffect
    {
        /// <summary>
        /// A null object gives a null marshaler instead of a call into MarshalInspectable, and
        /// GetAbi then turns that null into a zero pointer.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::Microsoft.Graphics.Canvas.Effects.EmbossEffect obj) => (obj is not null) ? global::WinRT.MarshalInspectable<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IEmbossEffectMethods.IID, true) : null;
        /// <summary>
        /// There is no null check here, unlike CreateMarshaler, so null input is left to
        /// MarshalInspectable; the result is a value type rather than an IObjectReference.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::Microsoft.Graphics.Canvas.Effects.EmbossEffect obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, IEmbossEffectMethods.IID, true);
        
        public static nint GetAbi(global::WinRT.IObjectReference value) => (value is not null) ? global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value) : global::System.IntPtr.Zero;
        public static global::Microsoft.Graphics.Canvas.Effects.EmbossEffect FromAbi(nint thisPtr) => global::Microsoft.Graphics.Canvas.Effects.EmbossEffect.FromAbi(thisPtr);

        /// <summary>
        /// Detach takes the reference out of the temporary marshaler value, so the returned pointer
        /// belongs to the caller, who can release it with DisposeAbi; null maps to zero.
        /// </summary>
        public static nint FromManaged(global::Microsoft.Graphics.Canvas.Effects.EmbossEffect obj) => (obj is not null) ? CreateMarshaler2(obj).Detach() : global::System.IntPtr.Zero;

        // CA1416 is unsupported for arrays: https://github.com/dotnet/roslyn-analyzers/issues/5595
		#pragma warning disable CA1416
        public static global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.MarshalerArray CreateMarshalerArray(global::Microsoft.Graphics.Canvas.Effects.EmbossEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));

        public static (int length, nint data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.GetAbiArray(box);
        public static global::Microsoft.Graphics.Canvas.Effects.EmbossEffect[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills the caller's existing array from the boxed native data through FromAbi instead of
        /// allocating a new array.
        /// </summary>
        public static void CopyAbiArray(global::Microsoft.Graphics.Canvas.Effects.EmbossEffect[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::Microsoft.Graphics.Canvas.Effects.EmbossEffect[] array) => global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.FromManagedArray(array, (o) => FromManaged(o));
		#pragma warning restore CA1416
		
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) { global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value); }
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.MarshalerArray array) { global::WinRT.MarshalInterfaceHelper<global::Microsoft.Graphics.Canvas.Effects.EmbossEffect>.DisposeMarshalerArray(array); }
        public static void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}

namespace ABI.Microsoft.Graphics.Canvas.Effects
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class EmbossEffectRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds a new projected EmbossEffect around the IInspectable's object reference on every
        /// call; nothing here reuses an earlier wrapper.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::Microsoft.Graphics.Canvas.Effects.EmbossEffect(inspectable.ObjRef);
        }
    }
}
