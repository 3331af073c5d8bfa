/*
 * Declares a COM view through which a transform is given a default sample allocator for each
 * output stream, and through which it reports how each output stream's samples are allocated.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("DA62B958-3A38-4A97-BD27-149C640C0771"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
public interface IMFSampleAllocatorControl
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetDefaultAllocator([In] uint dwOutputStreamID, [In, MarshalAs(UnmanagedType.IUnknown)] object? pAllocator);

	/// <summary>
	/// Fills pdwInputStreamID with the input stream linked to dwOutputStreamID and peUsage with how
	/// that stream uses its allocator. Pass the address of a local for the enum.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetAllocatorUsage([In] uint dwOutputStreamID, out uint pdwInputStreamID, MFSampleAllocatorUsage* peUsage);
}
