using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFTimecodeTranslate.xml' path='doc/member[@name="IMFTimecodeTranslate"]/*' />
[SupportedOSPlatform("windows6.1")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("AB9D8661-F7E8-4EF4-9861-89F334F94E74"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFTimecodeTranslate
{
    /// <include file='IMFTimecodeTranslate.xml' path='doc/member[@name="IMFTimecodeTranslate.BeginConvertTimecodeToHNS"]/*' />
    void BeginConvertTimecodeToHNS(in PROPVARIANT pPropVarTimecode, IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);
    /// <include file='IMFTimecodeTranslate.xml' path='doc/member[@name="IMFTimecodeTranslate.EndConvertTimecodeToHNS"]/*' />
    void EndConvertTimecodeToHNS(IMFAsyncResult pResult, out long phnsTime);
    /// <include file='IMFTimecodeTranslate.xml' path='doc/member[@name="IMFTimecodeTranslate.BeginConvertHNSToTimecode"]/*' />
    void BeginConvertHNSToTimecode(long hnsTime, IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);
    /// <include file='IMFTimecodeTranslate.xml' path='doc/member[@name="IMFTimecodeTranslate.EndConvertHNSToTimecode"]/*' />
    void EndConvertHNSToTimecode(IMFAsyncResult pResult,
        out PROPVARIANT pPropVarTimecode);
}
