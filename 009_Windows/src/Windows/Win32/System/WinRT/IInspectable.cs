/*
 * COM interface declaration whose three methods return results through out or pointer parameters.
 * Because PreserveSig is not set, a failing HRESULT is raised as an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.System.WinRT;

[ComImport]
[Guid("AF86E2E0-B12D-4C6A-9C5A-D7AA65101E90")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe interface IInspectable
{
    /// <summary>
    /// iids is the address of a caller variable that receives a pointer to iidCount GUIDs.
    /// </summary>
    void GetIids(out uint iidCount, global::System.Guid** iids);

    unsafe void GetRuntimeClassName(HSTRING* className);

    unsafe void GetTrustLevel(TrustLevel* trustLevel);
}
