/*
 * Declares COM class-object registration and PROPVARIANT cleanup; the overloads pin their
 * arguments so the native functions read rclsid and write the cookie or clear the variant in
 * place. The cookie from CoRegisterClassObject is what CoRevokeClassObject takes to withdraw the
 * registration.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32;

/// <summary>Imports from OLE32.dll.</summary>
public static partial class PInvoke
{
    [DllImport("OLE32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe HRESULT CoRegisterClassObject(Guid* rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, CLSCTX dwClsContext, REGCLS flags, uint* lpdwRegister);

    /// <summary>Registers pUnk as the class object of rclsid, so COM asks it for new instances of that class.</summary>
    public static unsafe HRESULT CoRegisterClassObject(in Guid rclsid, object pUnk, CLSCTX dwClsContext, REGCLS flags, out uint lpdwRegister)
    {
        // The out cookie is pinned so the native call writes it directly; it is the only handle
        // for revoking this registration.
        fixed (uint* lpdwRegisterLocal = &lpdwRegister)
        {
            fixed (Guid* rclsidLocal = &rclsid)
            {
                return CoRegisterClassObject(rclsidLocal, pUnk, dwClsContext, flags, lpdwRegisterLocal);
            }
        }
    }

    [DllImport("OLE32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern HRESULT CoRevokeClassObject(uint dwRegister);

    [DllImport("OLE32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe HRESULT PropVariantClear(PROPVARIANT* pvar);

    /// <summary>Frees what pvar holds and sets it to VT_EMPTY.</summary>
    public static unsafe HRESULT PropVariantClear(ref PROPVARIANT pvar)
    {
        // Clearing goes through the pinned ref, so the caller's own variant ends up empty.
        fixed (PROPVARIANT* pvarLocal = &pvar)
        {
            return PropVariantClear(pvarLocal);
        }
    }
}
