/*
 * Wraps the IMF2DBuffer methods that return pointers and flags. Each method pins the caller's out
 * variables so the native call can store a scanline address, pitch or contiguity flag in them. The
 * returned byte pointer refers to native buffer memory, not to managed memory.
 */
namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IMF2DBuffer"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IMF2DBuffer_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer.Lock2D" />
    public static unsafe void Lock2D(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer @this, out byte* ppbScanline0, out int plPitch)
    {
        // Pins the caller's byte* variable as a byte**, so the native call can store the address
        // of the first scanline.
        fixed (byte** ppbScanline02 = &ppbScanline0)
        {
            // The pitch comes back through a plain out int and is not pinned here.
            @this.Lock2D(ppbScanline02, out plPitch);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer.GetScanline0AndPitch" />
    public static unsafe void GetScanline0AndPitch(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer @this, out byte* pbScanline0, out int plPitch)
    {
        // Same pointer-to-pointer pinning as Lock2D; only the scanline pointer and pitch are
        // returned.
        fixed (byte** pbScanline02 = &pbScanline0)
        {
            @this.GetScanline0AndPitch(pbScanline02, out plPitch);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer.IsContiguousFormat" />
    public static unsafe void IsContiguousFormat(this global::Windows.Win32.Media.MediaFoundation.IMF2DBuffer @this, out global::Windows.Win32.Foundation.BOOL pfIsContiguous)
    {
        // Pins the out flag so the native call can write whether the buffer is contiguous.
        fixed (global::Windows.Win32.Foundation.BOOL* pfIsContiguous2 = &pfIsContiguous)
        {
            @this.IsContiguousFormat(pfIsContiguous2);
        }
    }
}
