/*
 * Two int values, 0 and 1; an unset field reads as DistanceToFocalPlane.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFDepthMeasurement : int
{
    DistanceToFocalPlane = 0,
    DistanceToOpticalCenter = 1,
}
