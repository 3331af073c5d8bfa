/*
 * Converts glyph shaping data between its projected form with bool flags and a native form that
 * stores each flag as one byte, copying the justification value unchanged. No field owns memory,
 * so the marshaler only holds the native copy and both dispose methods do nothing.
 */
namespace ABI.Microsoft.Graphics.Canvas.Text
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct CanvasGlyphShaping
    {
        public global::Microsoft.Graphics.Canvas.Text.CanvasGlyphJustification Justification;
        /// <summary>
        /// Each flag byte is written as 1 for true and 0 for false. FromAbi reads any nonzero byte
        /// as true, so a native 2 becomes true and is written out again as 1.
        /// </summary>
        public byte IsClusterStart;
        public byte IsDiacritic;
        public byte IsZeroWidthSpace;
        public static unsafe CanvasGlyphShaping.Marshaler CreateMarshaler(global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping arg) => new Marshaler
        { __abi = new()
        {
            Justification = arg.Justification,
            IsClusterStart = (byte)(arg.IsClusterStart ? 1 : 0),
            IsDiacritic = (byte)(arg.IsDiacritic ? 1 : 0),
            IsZeroWidthSpace = (byte)(arg.IsZeroWidthSpace ? 1 : 0),
        }};
        public static CanvasGlyphShaping GetAbi(CanvasGlyphShaping.Marshaler m) => m.__abi;
        public static global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping FromAbi(CanvasGlyphShaping arg) => new global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping()
        {
            Justification = arg.Justification,
            IsClusterStart = arg.IsClusterStart != 0,
            IsDiacritic = arg.IsDiacritic != 0,
            IsZeroWidthSpace = arg.IsZeroWidthSpace != 0,
        };
        public static CanvasGlyphShaping FromManaged(global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping arg) => new CanvasGlyphShaping
        {
            Justification = arg.Justification,
            IsClusterStart = (byte)(arg.IsClusterStart ? 1 : 0),
            IsDiacritic = (byte)(arg.IsDiacritic ? 1 : 0),
            IsZeroWidthSpace = (byte)(arg.IsZeroWidthSpace ? 1 : 0),
        };
        /// <summary>
        /// Writes the whole struct over the memory at dest, which must have room for it; the field
        /// order above fixes that layout.
        /// </summary>
        public static unsafe void CopyAbi(CanvasGlyphShaping.Marshaler arg, global::System.IntPtr dest) => *(CanvasGlyphShaping*)dest = GetAbi(arg);
        public static unsafe void CopyManaged(global::Microsoft.Graphics.Canvas.Text.CanvasGlyphShaping arg, global::System.IntPtr dest) => *(CanvasGlyphShaping*)dest = FromManaged(arg);
        public static unsafe void DisposeMarshaler(CanvasGlyphShaping.Marshaler m)
        {
        }
        public static void DisposeAbi(CanvasGlyphShaping abi)
        {
        }
        public struct Marshaler
        {
            public CanvasGlyphShaping __abi;
        }
    }
}
