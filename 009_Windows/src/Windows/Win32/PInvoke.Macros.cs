using Windows.Win32.Foundation;

namespace Windows.Win32;

/// <summary>The Windows SDK macros this code uses.</summary>
public static partial class PInvoke
{
    /// <summary>Maps a Win32 error code to an HRESULT in FACILITY_WIN32; zero and negative values pass through.</summary>
    public static HRESULT HRESULT_FROM_WIN32(WIN32_ERROR x)
        => (HRESULT)((int)x <= 0 ? (int)x : unchecked((int)(((uint)x & 0x0000FFFFu) | (7u << 16) | 0x80000000u)));
}
