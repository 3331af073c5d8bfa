/*
 * Holds one gradient stop: a float position paired with a color of four byte-sized channels. It is
 * laid out to match the WinRT struct named in the attribute so it can pass to and from native
 * code, and two stops are equal only when both fields match exactly.
 */
namespace Microsoft.Graphics.Canvas.Brushes
{
    /// <summary>
    /// The signature lists the position first and the color second, so the field order below must
    /// keep matching it.
    /// </summary>
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Brushes.CanvasGradientStop;f4;struct(Windows.UI.Color;u1;u1;u1;u1))")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStop, global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStop>))]
    public struct CanvasGradientStop : global::System.IEquatable<global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStop>
    {
        public float Position;
        public global::Windows.UI.Color Color;


        public CanvasGradientStop(float _Position, global::Windows.UI.Color _Color)
        {
            Position = _Position;
            Color = _Color;
        }

        /// <summary>
        /// Position is compared with float ==, so a stop whose position is NaN is never equal to
        /// anything, itself included, while 0 and -0 compare equal.
        /// </summary>
        public static bool operator==(CanvasGradientStop x, global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStop y) => x.Position == y.Position && x.Color == y.Color;
        public static bool operator!=(CanvasGradientStop x, global::Microsoft.Graphics.Canvas.Brushes.CanvasGradientStop y) => !(x == y);

        public bool Equals(CanvasGradientStop other) => this == other;
        public override bool Equals(object? obj) => obj is CanvasGradientStop that && this == that;
        /// <summary>
        /// Combines both field hashes with XOR, so stops that are equal under == always get the
        /// same hash.
        /// </summary>
        public override int GetHashCode() => Position.GetHashCode() ^ Color.GetHashCode();

    }
}
