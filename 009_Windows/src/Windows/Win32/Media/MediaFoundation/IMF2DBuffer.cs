/*
 * Declares the COM interface for a two-dimensional media buffer. Lock2D and Unlock2D bracket
 * direct access to scanline 0 and its pitch, and the contiguous methods copy the image to or from
 * a packed byte buffer.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("7DC9D5F9-9ED9-44EC-9BBF-0600BB589FBB")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMF2DBuffer
{
    unsafe void Lock2D(byte** ppbScanline0, out int plPitch);

    void Unlock2D();

    unsafe void GetScanline0AndPitch(byte** pbScanline0, out int plPitch);

    unsafe void IsContiguousFormat(global::Windows.Win32.Foundation.BOOL* pfIsContiguous);

    void GetContiguousLength(out uint pcbLength);

    /// <summary>
    /// Pass a reference to the first byte of a buffer at least cbDestBuffer bytes long, such as the
    /// first element of an array.
    /// </summary>
    void ContiguousCopyTo(out byte pbDestBuffer, uint cbDestBuffer);

    void ContiguousCopyFrom(in byte pbSrcBuffer, uint cbSrcBuffer);
}
