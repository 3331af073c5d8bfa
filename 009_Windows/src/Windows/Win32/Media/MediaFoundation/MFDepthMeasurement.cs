/*
 * Chooses the depth reference: 0 for the focal plane, 1 for the optical center.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFDepthMeasurement : int
{
	DistanceToFocalPlane = 0,

	DistanceToOpticalCenter = 1,
}
