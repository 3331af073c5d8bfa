/*
 * Extends the 2D buffer interface with a sized lock and a buffer-to-buffer copy, limited to
 * Windows 8 and later. The seven inherited methods are redeclared with new, in their base order,
 * ahead of the new ones, because the interop vtable comes from this interface's own member list.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("33AE5EA6-4316-436F-8DDD-D73D22F829EC")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMF2DBuffer2 : IMF2DBuffer
{
    new unsafe void Lock2D(byte** ppbScanline0, out int plPitch);

    new void Unlock2D();

    new unsafe void GetScanline0AndPitch(byte** pbScanline0, out int plPitch);

    new unsafe void IsContiguousFormat(global::Windows.Win32.Foundation.BOOL* pfIsContiguous);

    new void GetContiguousLength(out uint pcbLength);

    new void ContiguousCopyTo(out byte pbDestBuffer, uint cbDestBuffer);

    new void ContiguousCopyFrom(in byte pbSrcBuffer, uint cbSrcBuffer);

    /// <summary>
    /// Besides scanline 0 and the pitch, this returns the buffer's start address and its length, so
    /// the caller can keep its accesses within bounds.
    /// </summary>
    unsafe void Lock2DSize(MF2DBuffer_LockFlags lockFlags, byte** ppbScanline0, out int plPitch, byte** ppbBufferStart, out uint pcbBufferLength);

    void Copy2DTo(IMF2DBuffer2 pDestBuffer);
}
