using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using ComTypes = global::System.Runtime.InteropServices.ComTypes;

namespace Windows.Win32.System.Com;

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Guid("0000000F-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
public interface IMoniker : IPersistStream, IPersist
{
    new unsafe void GetClassID(Guid* pClassID);

    [PreserveSig]
    new Foundation.HRESULT IsDirty();

    new void Load(IStream pStm);

    new void Save(IStream pStm, Foundation.BOOL fClearDirty);

    new void GetSizeMax(out ulong pcbSize);

    unsafe void BindToObject(IBindCtx pbc, [Optional] IMoniker pmkToLeft, Guid* riidResult, out void* ppvResult);

    unsafe void BindToStorage(IBindCtx pbc, [Optional] IMoniker pmkToLeft, Guid* riid, out void* ppvObj);

    void Reduce(IBindCtx pbc, uint dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced);

    void ComposeWith(IMoniker pmkRight, Foundation.BOOL fOnlyIfNotGeneric, out IMoniker ppmkComposite);

    void Enum(Foundation.BOOL fForward, out IEnumMoniker ppenumMoniker);

    [PreserveSig]
    Foundation.HRESULT IsEqual(IMoniker pmkOtherMoniker);

    void Hash(out uint pdwHash);

    void IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning);

    unsafe void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, ComTypes.FILETIME* pFileTime);

    void Inverse(out IMoniker ppmk);

    void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix);

    void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath);

    unsafe void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, Foundation.PWSTR* ppszDisplayName);

    void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, Foundation.PWSTR pszDisplayName, out uint pchEaten, out IMoniker ppmkOut);

    void IsSystemMoniker(out uint pdwMksys);
}
