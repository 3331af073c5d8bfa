/*
 * Pairs a script identifier with a shape value as a WinRT-projected struct of a signed 32-bit
 * integer and a 32-bit enum, compared field by field.
 */
namespace Microsoft.Graphics.Canvas.Text
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript;i4;enum(Microsoft.Graphics.Canvas.Text.CanvasScriptShape;i4))")]
    [global::WinRT.WindowsRuntimeHelperType]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.StructTypeDetails<global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript, global::Microsoft.Graphics.Canvas.Text.CanvasAnalyzedScript>))]
    public struct CanvasAnalyzedScript : global::System.IEquatable<CanvasAnalyzedScript>
    {
        public int ScriptIdentifier;
        public global::Microsoft.Graphics.Canvas.Text.CanvasScriptShape Shape;
        public CanvasAnalyzedScript(
            int _ScriptIdentifier,
            global::Microsoft.Graphics.Canvas.Text.CanvasScriptShape _Shape        )
        {
            ScriptIdentifier = _ScriptIdentifier;
            Shape = _Shape;
        }

        public static bool operator ==(CanvasAnalyzedScript x, CanvasAnalyzedScript y) => x.ScriptIdentifier == y.ScriptIdentifier && x.Shape == y.Shape;
        public static bool operator !=(CanvasAnalyzedScript x, CanvasAnalyzedScript y) => !(x == y);
        public bool Equals(CanvasAnalyzedScript other) => this == other;
        public override bool Equals(object obj) => obj is CanvasAnalyzedScript that && this == that;
        /// <summary>
        /// An int hashes to its own value, so identifier 0 leaves just the shape's hash.
        /// </summary>
        public override int GetHashCode() => ScriptIdentifier.GetHashCode() ^ Shape.GetHashCode();

    }
}
