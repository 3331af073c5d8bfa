/*
 * Widens the key session callback with a typed message and a key status change signal. The three
 * base callbacks are repeated with new and PreserveSig, in order, so that an implementation's
 * vtable matches what the native side calls.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("C3A9E92A-DA88-46B0-A110-6CF953026CB9")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaKeySessionNotify2 : IMFMediaKeySessionNotify
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void KeyMessage([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR destinationURL, in byte message, uint cb);
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void KeyAdded();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new void KeyError(ushort code, uint systemCode);
    /// <summary>
    /// Puts a message type in front of the same URL, buffer and length that KeyMessage takes.
    /// pbMessage is the first of cbMessage bytes.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyMessage2(MF_MEDIAKEYSESSION_MESSAGETYPE eMessageType, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR destinationURL, in byte pbMessage, uint cbMessage);
    /// <summary>
    /// Carries no arguments, so it only signals that a change happened.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void KeyStatusChange();
}
