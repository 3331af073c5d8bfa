using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Media.Audio;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.KernelStreaming;
using Windows.Win32.Storage.Packaging.Appx;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.ComponentServices;
using Windows.Win32.System.DeviceQuery;
using Windows.Win32.System.Ole;
using Windows.Win32.System.Variant;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("7B12E5D1-BD22-48EA-BC06-98E893221C89"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IWMInterlaceProps
{
    /// <summary>
    /// Methods map to vtable slots in declaration order after IUnknown's three, so moving one here
    /// would make a call land on a different native method.
    /// </summary>
    void SetProcessType(int iProcessType);

    void SetInitInverseTeleCinePattern(int iInitPattern);

    void SetLastFrame();
}
