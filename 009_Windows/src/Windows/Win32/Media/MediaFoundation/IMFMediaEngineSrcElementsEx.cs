/*
 * Describes to COM interop a list of media source elements, each with a URL, a type, a media
 * string and a key system, that a media engine can choose from. It extends the base element list.
 * Each inherited method is repeated with new so that the vtable slots keep their native order
 * ahead of GetKeySystem. Reordering any member would send calls to the wrong slot.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("654A6BB3-E1A3-424A-9908-53A43A0DFDA0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
public interface IMFMediaEngineSrcElementsEx : IMFMediaEngineSrcElements
{
    /// <summary>
    /// PreserveSig makes the native return value the element count itself, not an HRESULT that the
    /// runtime checks and turns into an exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new uint GetLength();
    new unsafe void GetURL(uint index, Windows.Win32.Foundation.BSTR* pURL);
    new unsafe void GetType(uint index, Windows.Win32.Foundation.BSTR* pType);
    new unsafe void GetMedia(uint index, Windows.Win32.Foundation.BSTR* pMedia);
    new void AddElement([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR pURL, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR pType, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR pMedia);
    new void RemoveAllElements();
    /// <summary>
    /// Takes the same three optional BSTRs as AddElement plus a fourth for the key system, so each
    /// element can carry all four strings.
    /// </summary>
    new void AddElementEx([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR pURL, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR pType, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR pMedia, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR keySystem);
    /// <summary>
    /// This is the only slot the interface adds. Under COM convention the BSTR written through the
    /// pointer belongs to the caller, who frees it with SysFreeString.
    /// </summary>
    unsafe void GetKeySystem(uint index, Windows.Win32.Foundation.BSTR* pType);
}
