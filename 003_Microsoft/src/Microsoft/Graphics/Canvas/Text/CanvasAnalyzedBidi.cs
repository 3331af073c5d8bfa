/*
 * Holds a pair of unsigned bidirectional levels, explicit and resolved, as a WinRT-projected value
 * type with field-by-field equality.
 */
namespace Microsoft.Graphics.Canvas.Text
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi;u4;u4)")]
    [global::WinRT.WindowsRuntimeHelperType]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedBidi>))]
    public struct CanvasAnalyzedBidi : global::System.IEquatable<CanvasAnalyzedBidi>
    {
        public uint ExplicitLevel;
        public uint ResolvedLevel;
        public CanvasAnalyzedBidi(
            uint _ExplicitLevel,
            uint _ResolvedLevel        )
        {
            ExplicitLevel = _ExplicitLevel;
            ResolvedLevel = _ResolvedLevel;
        }

        public static bool operator ==(CanvasAnalyzedBidi x, CanvasAnalyzedBidi y) => x.ExplicitLevel == y.ExplicitLevel && x.ResolvedLevel == y.ResolvedLevel;
        public static bool operator !=(CanvasAnalyzedBidi x, CanvasAnalyzedBidi y) => !(x == y);
        public bool Equals(CanvasAnalyzedBidi other) => this == other;
        public override bool Equals(object obj) => obj is CanvasAnalyzedBidi that && this == that;
        /// <summary>
        /// XORs the two hashes, and a uint hashes to its own value, so levels 1 and 2 give 3 in
        /// either order, and equal levels such as 5 and 5 give 0.
        /// </summary>
        public override int GetHashCode() => ExplicitLevel.GetHashCode() ^ ResolvedLevel.GetHashCode();

    }
}
