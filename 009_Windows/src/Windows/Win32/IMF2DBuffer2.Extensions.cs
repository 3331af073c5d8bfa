/*
 * Wraps the pointer-returning methods of IMF2DBuffer2 so callers receive scanline and buffer
 * addresses, pitch, length and flags through out parameters. Each method pins the caller's out
 * pointer variables as pointer-to-pointer arguments and forwards them. Lock2DSize adds lock flags
 * and also returns the buffer start and byte length.
 */
namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IMF2DBuffer2"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IMF2DBuffer2_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2.Lock2D" />
    public static unsafe void Lock2D(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2 @this, out byte* ppbScanline0, out int plPitch)
    {
        // Pins the caller's scanline pointer variable so the native call can store an address in
        // it.
        fixed (byte** ppbScanline02 = &ppbScanline0)
        {
            @this.Lock2D(ppbScanline02, out plPitch);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2.GetScanline0AndPitch" />
    public static unsafe void GetScanline0AndPitch(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2 @this, out byte* pbScanline0, out int plPitch)
    {
        // Same pattern as Lock2D, used for the query that reports the scanline and pitch.
        fixed (byte** pbScanline02 = &pbScanline0)
        {
            @this.GetScanline0AndPitch(pbScanline02, out plPitch);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2.IsContiguousFormat" />
    public static unsafe void IsContiguousFormat(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2 @this, out global::Windows.Win32.Foundation.BOOL pfIsContiguous)
    {
        // The out flag is pinned and written by the native call.
        fixed (global::Windows.Win32.Foundation.BOOL* pfIsContiguous2 = &pfIsContiguous)
        {
            @this.IsContiguousFormat(pfIsContiguous2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2.Lock2DSize" />
    public static unsafe void Lock2DSize(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer2 @this, global::Windows.Win32.Media.MediaFoundation.MF2DBuffer_LockFlags lockFlags, out byte* ppbScanline0, out int plPitch, out byte* ppbBufferStart, out uint pcbBufferLength)
    {
        // Two byte* variables are pinned, for the buffer start and the first scanline, because the
        // native call writes an address into each.
        fixed (byte** ppbBufferStart2 = &ppbBufferStart)
        fixed (byte** ppbScanline02 = &ppbScanline0)
        {
            // The pitch and byte length come back as plain out values; lockFlags is passed by
            // value and chooses the lock mode.
            @this.Lock2DSize(lockFlags, ppbScanline02, out plPitch, ppbBufferStart2, out pcbBufferLength);
        }
    }
}
