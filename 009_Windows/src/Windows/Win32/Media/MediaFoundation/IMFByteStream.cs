using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("AD4C1B00-4BF7-422F-9175-756693D9130D")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFByteStream
{
    void GetCapabilities(out uint pdwCapabilities);
    void GetLength(out ulong pqwLength);
    void SetLength(ulong qwLength);
    void GetCurrentPosition(out ulong pqwPosition);
    void SetCurrentPosition(ulong qwPosition);
    unsafe void IsEndOfStream(BOOL* pfEndOfStream);

    void Read(
        [Out]
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
        byte[] pb,
        uint cb,
        out uint pcbRead
    );

    void BeginRead(
        out byte pb,
        uint cb,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)]
        object punkState
    );

    void EndRead(IMFAsyncResult pResult, out uint pcbRead);

    void Write(
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
        byte[] pb,
        uint cb,
        out uint pcbWritten
    );

    void BeginWrite(
        in byte pb,
        uint cb,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)]
        object punkState
    );

    void EndWrite(IMFAsyncResult pResult, out uint pcbWritten);

    void Seek(
        MFBYTESTREAM_SEEK_ORIGIN SeekOrigin,
        long llSeekOffset,
        uint dwSeekFlags,
        out ulong pqwCurrentPosition
    );

    void Flush();
    void Close();
}
