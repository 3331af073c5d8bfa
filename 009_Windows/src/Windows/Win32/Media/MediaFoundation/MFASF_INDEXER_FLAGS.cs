/*
 * Indexer option flags on distinct bits 1, 2 and 4, so they combine by bitwise OR; for example 1 |
 * 4 gives 5.
 */
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFASF_INDEXER_FLAGS : int
{
	MFASF_INDEXER_WRITE_NEW_INDEX = 1,

	MFASF_INDEXER_READ_FOR_REVERSEPLAYBACK = 2,

	MFASF_INDEXER_WRITE_FOR_LIVEREAD = 4,
}
