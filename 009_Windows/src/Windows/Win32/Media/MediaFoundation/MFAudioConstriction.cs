/*
 * Lists audio constriction levels with explicit values from 0 (off) to 4 (mute), with three named
 * levels in between. These numbers are what native code receives.
 */
using System.Runtime.CompilerServices;
using Windows.Win32.Media.MediaFoundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFAudioConstriction : int
{
	MFaudioConstrictionOff = 0,
	MFaudioConstriction48_16 = 1,
	MFaudioConstriction44_16 = 2,
	MFaudioConstriction14_14 = 3,
	MFaudioConstrictionMute = 4,
}
