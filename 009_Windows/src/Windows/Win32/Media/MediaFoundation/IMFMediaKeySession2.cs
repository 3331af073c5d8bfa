/*
 * Extends a key session with key statuses, loading, request generation, expiration, removal and
 * shutdown. The base members are repeated with new, in order, so that the added methods land in
 * their own vtable slots.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("E9707E05-6D55-4636-B185-3DE21210BD75")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFMediaKeySession2 : IMFMediaKeySession
{
    new void GetError(out ushort code, out uint systemCode);

    new string KeySystem
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }

    new string SessionId
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    new void Update(in byte key, uint cb);
    new void Close();
    /// <summary>
    /// puSize gives the number of MFMediaKeyStatus entries in the array written through
    /// pKeyStatusesArray.
    /// </summary>
    unsafe void get_KeyStatuses(MFMediaKeyStatus** pKeyStatusesArray, out uint puSize);
    /// <summary>
    /// Whether a stored session with that id was loaded comes back through pfLoaded, not as an
    /// exception.
    /// </summary>
    unsafe void Load(Windows.Win32.Foundation.BSTR bstrSessionId, Windows.Win32.Foundation.BOOL* pfLoaded);
    /// <summary>
    /// As with Update, the init data is passed as a reference to its first byte, with cb giving the
    /// byte count.
    /// </summary>
    void GenerateRequest(Windows.Win32.Foundation.BSTR initDataType, in byte pbInitData, uint cb);
    /// <summary>
    /// This getter maps to a native method that writes the double through an out pointer. A failed
    /// HRESULT throws.
    /// </summary>
    double Expiration { get; }
    void Remove();
    void Shutdown();
}
