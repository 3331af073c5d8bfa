/*
 * Takes a file name through Init, then reads and edits tables of contents grouped by a
 * TOC_POS_TYPE position, looked up by index or by type GUID. Commit is a separate call from the
 * edits. Counts and new indices come back through ref parameters, and found tables come back
 * through out references.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("ECFB9A55-9298-4F49-887F-0B36206599D2")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface ITocParser
{
	void Init(PCWSTR pwszFileName);

	void GetTocCount(TOC_POS_TYPE enumTocPosType, ref uint pdwTocCount);

	void GetTocByIndex(TOC_POS_TYPE enumTocPosType, uint dwTocIndex, out IToc ppToc);

	void GetTocByType(TOC_POS_TYPE enumTocPosType, Guid guidTocType, out ITocCollection ppTocs);

	void AddToc(TOC_POS_TYPE enumTocPosType, IToc pToc, ref uint pdwTocIndex);

	void RemoveTocByIndex(TOC_POS_TYPE enumTocPosType, uint dwTocIndex);

	void RemoveTocByType(TOC_POS_TYPE enumTocPosType, Guid guidTocType);

	void Commit();
}
