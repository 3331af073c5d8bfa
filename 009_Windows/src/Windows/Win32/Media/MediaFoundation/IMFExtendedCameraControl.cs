/*
 * Controls one extended camera property. Capabilities and flags can be read and the flags set, the
 * payload is locked for access and then unlocked, and CommitSettings applies the settings.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("38E33520-FCA1-4845-A27A-68B7C6AB3789")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFExtendedCameraControl
{
    /// <summary>
    /// PreserveSig makes the native 64-bit return value the method's result, so no HRESULT is
    /// checked and nothing is thrown.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    ulong GetCapabilities();

    void SetFlags(ulong ulFlags);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    ulong GetFlags();

    /// <summary>
    /// ppPayload receives a raw pointer and pulPayload its length in bytes. Call UnlockPayload once
    /// done with the pointer.
    /// </summary>
    unsafe void LockPayload(byte** ppPayload, out uint pulPayload);

    void UnlockPayload();

    void CommitSettings();
}
