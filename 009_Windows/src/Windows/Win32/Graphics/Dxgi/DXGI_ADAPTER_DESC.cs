/*
 * Describes a DXGI adapter and is filled in by the adapter's GetDesc. The fields follow native
 * order, since the struct is copied as is.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Dxgi;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DXGI_ADAPTER_DESC
{
    public __char_128 Description;
    public uint VendorId;
    public uint DeviceId;
    public uint SubSysId;
    public uint Revision;
    /// <summary>
    /// nuint is 4 bytes in 32-bit processes and 8 in 64-bit ones, which matches the native size
    /// type.
    /// </summary>
    public nuint DedicatedVideoMemory;
    public nuint DedicatedSystemMemory;
    public nuint SharedSystemMemory;
    public LUID AdapterLuid;
}
