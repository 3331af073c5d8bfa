/*
 * Declares a moniker, a name that can be saved to a stream and bound to the object or storage it
 * names. The IPersistStream members are declared again with new so the slot order matches, and the
 * interface then adds binding, composition, comparison, timing and display-name operations.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("0000000F-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IMoniker : IPersistStream
{
    new unsafe void GetClassID(global::System.Guid* pClassID);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    new Windows.Win32.Foundation.HRESULT IsDirty();

    new void Load(IStream pStm);

    new void Save(IStream pStm, Windows.Win32.Foundation.BOOL fClearDirty);

    new void GetSizeMax(out ulong pcbSize);

    /// <summary>
    /// pbc carries the options and bound objects; pmkToLeft is optional and is set when this
    /// moniker is the right part of a composite; the object comes back for the interface id that
    /// riidResult points to.
    /// </summary>
    unsafe void BindToObject(IBindCtx pbc, [global::System.Runtime.InteropServices.Optional] IMoniker pmkToLeft, global::System.Guid* riidResult, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvResult);

    unsafe void BindToStorage(IBindCtx pbc, [global::System.Runtime.InteropServices.Optional] IMoniker pmkToLeft, global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvObj);

    /// <summary>
    /// ppmkToLeft is passed by ref because reducing may replace the moniker to the left.
    /// </summary>
    void Reduce(IBindCtx pbc, uint dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced);

    void ComposeWith(IMoniker pmkRight, Windows.Win32.Foundation.BOOL fOnlyIfNotGeneric, out IMoniker ppmkComposite);

    void Enum(Windows.Win32.Foundation.BOOL fForward, out IEnumMoniker ppenumMoniker);

    /// <summary>
    /// Returns S_OK when the monikers are equal and S_FALSE when they are not, so the caller must
    /// compare the raw result and not just check for success.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.HRESULT IsEqual(IMoniker pmkOtherMoniker);

    void Hash(out uint pdwHash);

    void IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning);

    unsafe void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, global::System.Runtime.InteropServices.ComTypes.FILETIME* pFileTime);

    void Inverse(out IMoniker ppmk);

    void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix);

    void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath);

    /// <summary>
    /// The callee allocates the returned string, and the caller frees it with CoTaskMemFree.
    /// </summary>
    unsafe void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, Windows.Win32.Foundation.PWSTR* ppszDisplayName);

    /// <summary>
    /// pchEaten reports how many characters of pszDisplayName were parsed into ppmkOut.
    /// </summary>
    void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, Windows.Win32.Foundation.PWSTR pszDisplayName, out uint pchEaten, out IMoniker ppmkOut);

    void IsSystemMoniker(out uint pdwMksys);
}
