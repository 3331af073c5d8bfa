/*
 * Has the same shape as the byte-channel gradient stop, but the color is a Vector4 of four floats,
 * so channels are not limited to byte steps. It passes to native code as the WinRT struct named in
 * the attribute, with the position first and then four float components, and equality again
 * requires every field to match exactly.
 */
namespace Microsoft.Graphics.Canvas.Brushes
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Brushes.CanvasGradientStopHdr;f4;struct(Windows.Foundation.Numerics.Vector4;f4;f4;f4;f4))")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStopHdr, global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStopHdr>))]
    public struct CanvasGradientStopHdr : global::System.IEquatable<global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStopHdr>
    {
        public float Position;
        public global::System.Numerics.Vector4 Color;


        public CanvasGradientStopHdr(float _Position, global::System.Numerics.Vector4 _Color)
        {
            Position = _Position;
            Color = _Color;
        }

        /// <summary>
        /// Vector4 equality checks all four components exactly, so stops whose channels differ only
        /// slightly, such as 1.0 against 0.9999999, are not equal.
        /// </summary>
        public static bool operator==(CanvasGradientStopHdr x, global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStopHdr y) => x.Position == y.Position && x.Color == y.Color;
        public static bool operator!=(CanvasGradientStopHdr x, global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStopHdr y) => !(x == y);

        public bool Equals(CanvasGradientStopHdr other) => this == other;
        public override bool Equals(object? obj) => obj is CanvasGradientStopHdr that && this == that;
        /// <summary>
        /// XOR of the two field hashes keeps the hash consistent with ==, since equal stops have
        /// equal parts.
        /// </summary>
        public override int GetHashCode() => Position.GetHashCode() ^ Color.GetHashCode();

    }
}
