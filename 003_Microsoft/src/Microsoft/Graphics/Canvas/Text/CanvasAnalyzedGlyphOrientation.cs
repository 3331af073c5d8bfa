/*
 * Records a glyph orientation value, an adjusted bidi level and sideways and right-to-left flags
 * as a WinRT-projected struct with field-by-field equality.
 */
namespace Microsoft.Graphics.Canvas.Text
{
    /// <summary>
    /// The signature declares a 32-bit enum, an unsigned 32-bit level and two booleans in that
    /// order, matching the fields below one for one, so their order and types must stay in step
    /// with it.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation;enum(Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation;i4);u4;b1;b1)")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation))]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation, ABI.Microsoft.Graphics.Canvas.Text.CanvasAnalyzedGlyphOrientation>))]
    public struct CanvasAnalyzedGlyphOrientation : global::System.IEquatable<CanvasAnalyzedGlyphOrientation>
    {
        public global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation GlyphOrientation;
        public uint AdjustedBidiLevel;
        public bool IsSideways;
        public bool IsRightToLeft;
        public CanvasAnalyzedGlyphOrientation(
            global::Microsoft.Graphics.Canvas.Text.CanvasGlyphOrientation _GlyphOrientation,
            uint _AdjustedBidiLevel,
            bool _IsSideways,
            bool _IsRightToLeft        )
        {
            GlyphOrientation = _GlyphOrientation;
            AdjustedBidiLevel = _AdjustedBidiLevel;
            IsSideways = _IsSideways;
            IsRightToLeft = _IsRightToLeft;
        }

        public static bool operator ==(CanvasAnalyzedGlyphOrientation x, CanvasAnalyzedGlyphOrientation y) => x.GlyphOrientation == y.GlyphOrientation && x.AdjustedBidiLevel == y.AdjustedBidiLevel && x.IsSideways == y.IsSideways && x.IsRightToLeft == y.IsRightToLeft;
        public static bool operator !=(CanvasAnalyzedGlyphOrientation x, CanvasAnalyzedGlyphOrientation y) => !(x == y);
        public bool Equals(CanvasAnalyzedGlyphOrientation other) => this == other;
        public override bool Equals(object obj) => obj is CanvasAnalyzedGlyphOrientation that && this == that;
        /// <summary>
        /// XORs the four field hashes: level 3 with one flag true gives 3 ^ 1 = 2 on top of the
        /// orientation hash, the same as level 2 with both flags false.
        /// </summary>
        public override int GetHashCode() => GlyphOrientation.GetHashCode() ^ AdjustedBidiLevel.GetHashCode() ^ IsSideways.GetHashCode() ^ IsRightToLeft.GetHashCode();

    }
}
