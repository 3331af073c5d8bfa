/*
 * Three distinct bits, 1, 2 and 4; a combination such as 1 | 4 = 5 keeps each bit testable.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFASF_INDEXER_FLAGS : int
{
    MFASF_INDEXER_WRITE_NEW_INDEX = 1,
    MFASF_INDEXER_READ_FOR_REVERSEPLAYBACK = 2,
    MFASF_INDEXER_WRITE_FOR_LIVEREAD = 4,
}
