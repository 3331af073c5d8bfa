/*
 * Sets an integer process type and an initial inverse-telecine pattern on an interlace processor.
 * A separate parameterless call is named for the last frame.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("7B12E5D1-BD22-48EA-BC06-98E893221C89")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMInterlaceProps
{
	void SetProcessType(int iProcessType);

	void SetInitInverseTeleCinePattern(int iInitPattern);

	void SetLastFrame();
}
