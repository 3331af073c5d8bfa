/*
 * Pairs a degradation reason with a degradation type, both enums, in sequential layout so the
 * reason comes first in native memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFAudioDecoderDegradationInfo
{
	public MFT_AUDIO_DECODER_DEGRADATION_REASON eDegradationReason;

	public MFT_AUDIO_DECODER_DEGRADATION_TYPE eType;
}
