/*
 * Converts a font property record between its projected form, which has two string fields, and a
 * flat native form that holds those strings as pointers beside an identifier copied unchanged.
 * CreateMarshaler creates native string handles that the returned Marshaler owns. The caller keeps
 * that marshaler alive while GetAbi or CopyAbi results are in use, then releases it through
 * DisposeMarshaler or Dispose. FromManaged instead produces a standalone native value whose
 * strings are released with DisposeAbi, and FromAbi reads a native value back into the projected
 * form.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasFontProperty
    {
        /// <summary>
        /// Field order and types fix the native layout, because CopyAbi and CopyManaged write this
        /// struct straight to a raw pointer; reordering the fields changes what the native side
        /// reads.
        /// </summary>
        public global::Microsoft.Graphics.Canvas.Text.CanvasFontPropertyIdentifier Identifier;
        public global::System.IntPtr Value;
        public global::System.IntPtr Locale;
        public static unsafe CanvasFontProperty.Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasFontProperty arg)
        {
            Marshaler m = default;
            // Set only after every step has succeeded; if a string conversion throws, the finally
            // block disposes any handles already created before the exception propagates.
            bool success = false;
            try
            {
                m._Value = global::WinRT.MarshalString.CreateMarshaler(arg.Value);
                m._Locale = global::WinRT.MarshalString.CreateMarshaler(arg.Locale);
                m.__abi = new()
                {
                    Identifier = arg.Identifier,
                    Value = global::WinRT.MarshalString.GetAbi(m._Value),
                    Locale = global::WinRT.MarshalString.GetAbi(m._Locale),
                };
                success = true;
                return m;
            }
            finally
            {
                if (!success)
                {
                    m.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns a copy of the native view whose pointers still belong to the marshaler's string
        /// handles, so it is valid only until the marshaler is disposed.
        /// </summary>
        public static CanvasFontProperty GetAbi(CanvasFontProperty.Marshaler m) => m.__abi;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasFontProperty FromAbi(CanvasFontProperty arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasFontProperty()
        {
            Identifier = arg.Identifier,
            Value = global::WinRT.MarshalString.FromAbi(arg.Value),
            Locale = global::WinRT.MarshalString.FromAbi(arg.Locale),
        };
        public static CanvasFontProperty FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasFontProperty arg) => new CanvasFontProperty
        {
            Identifier = arg.Identifier,
            Value = global::WinRT.MarshalString.FromManaged(arg.Value),
            Locale = global::WinRT.MarshalString.FromManaged(arg.Locale),
        };
        public static unsafe void CopyAbi(CanvasFontProperty.Marshaler arg, global::System.IntPtr dest) => *(CanvasFontProperty*)dest = GetAbi(arg);
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasFontProperty arg, global::System.IntPtr dest) => *(CanvasFontProperty*)dest = FromManaged(arg);
        public static unsafe void DisposeMarshaler(CanvasFontProperty.Marshaler m)
        {
            global::WinRT.MarshalString.DisposeMarshaler(m._Value);
            global::WinRT.MarshalString.DisposeMarshaler(m._Locale);
        }
        public static void DisposeAbi(CanvasFontProperty abi)
        {
            global::WinRT.MarshalString.DisposeAbi(abi.Value);
            global::WinRT.MarshalString.DisposeAbi(abi.Locale);
        }
        public struct Marshaler
        {
            public global::WinRT.MarshalString _Value;
            public global::WinRT.MarshalString _Locale;
            public CanvasFontProperty __abi;

            public void Dispose()
            {
                global::WinRT.MarshalString.DisposeMarshaler(_Value);
                global::WinRT.MarshalString.DisposeMarshaler(_Locale);
            }
        }
    }
}
