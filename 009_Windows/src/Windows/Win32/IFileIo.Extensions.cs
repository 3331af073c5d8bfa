/*
 * Wraps IFileIo methods so a C# string can serve as the file name and a ref BOOL as the
 * end-of-stream flag. Each method pins its argument and forwards the pointer.
 */
namespace Windows.Win32;

/// <summary>
/// Extension methods for <see cref="Media.MediaFoundation.IFileIo"/>.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IFileIo_Extensions
{
    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IFileIo.Initialize" />
    public static unsafe void Initialize(this global::Windows.Win32.Media.MediaFoundation.IFileIo @this, global::Windows.Win32.Media.MediaFoundation.FILE_ACCESSMODE eAccessMode, global::Windows.Win32.Media.MediaFoundation.FILE_OPENMODE eOpenMode, string pwszFileName)
    {
        // Pinning a string with fixed yields a pointer to its null-terminated characters, and a
        // null string yields a null pointer.
        fixed (char* pwszFileName2 = pwszFileName)
        {
            @this.Initialize(eAccessMode, eOpenMode, pwszFileName2);
        }
    }

    /// <inheritdoc cref="global::Windows.Win32.Media.MediaFoundation.IFileIo.IsEndOfStream" />
    public static unsafe void IsEndOfStream(this global::Windows.Win32.Media.MediaFoundation.IFileIo @this, ref global::Windows.Win32.Foundation.BOOL pbEndOfStream)
    {
        // Because this is ref rather than out, the caller must assign the BOOL before the call,
        // and the native call may overwrite it.
        fixed (global::Windows.Win32.Foundation.BOOL* pbEndOfStream2 = &pbEndOfStream)
        {
            @this.IsEndOfStream(pbEndOfStream2);
        }
    }
}
