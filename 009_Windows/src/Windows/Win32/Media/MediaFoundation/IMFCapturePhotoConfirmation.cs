using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("19F68549-CA8A-4706-A4EF-481DBC95E12C")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFCapturePhotoConfirmation
{
    void SetPhotoConfirmationCallback(IMFAsyncCallback pNotificationCallback);

    void SetPixelFormat(Guid subtype);

    unsafe void GetPixelFormat(Guid* subtype);
}
