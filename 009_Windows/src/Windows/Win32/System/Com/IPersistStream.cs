/*
 * Declares stream-based persistence on top of IPersist: load from and save to an IStream, report
 * unsaved changes and give the largest size a save may need.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("00000109-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IPersistStream : IPersist
{
    new unsafe void GetClassID(global::System.Guid* pClassID);

    /// <summary>
    /// S_OK means changed and S_FALSE means unchanged, so the raw result is kept.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.HRESULT IsDirty();

    void Load(IStream pStm);

    /// <summary>
    /// With fClearDirty true, the object counts as unchanged after the save.
    /// </summary>
    void Save(IStream pStm, Windows.Win32.Foundation.BOOL fClearDirty);

    void GetSizeMax(out ulong pcbSize);
}
