using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.Win32.SafeHandles;
using Windows.Win32.Devices.DeviceAndDriverInstallation;
using Windows.Win32.Devices.Display;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Dwm;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Media.Audio;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.Registry;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.HiDpi;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

/// <content>
/// Defines the Native type.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[SuppressMessage("StyleCop.CSharp.NamingRules", "SA1310:Field names should not contain underscore", Justification = "Matching Win32 naming")]
[SuppressMessage("StyleCop.CSharp.LayoutRules", "SA1516:Elements should be separated by blank line", Justification = "Blank lines reduce readability of long list of methods")]
internal static class Native
{
    internal const uint EDD_GET_DEVICE_INTERFACE_NAME = 0x00000001;

    internal const uint BI_RGB = 0;

    internal const uint MONITORINFOF_PRIMARY = 1U;

    internal const uint AUDCLNT_STREAMFLAGS_EVENTCALLBACK = 0x00040000;

    internal const uint AUDCLNT_STREAMFLAGS_SRC_DEFAULT_QUALITY = 0x08000000;

    internal const uint AUDCLNT_STREAMFLAGS_AUTOCONVERTPCM = 0x80000000;

    internal static readonly HRESULT AUDCLNT_E_DEVICE_IN_USE = (HRESULT)unchecked((int)0x8889000A);

    internal static readonly HRESULT AUDCLNT_E_ENDPOINT_CREATE_FAILED = (HRESULT)unchecked((int)0x8889000F);

    internal static readonly Guid GUID_DEVINTERFACE_MONITOR = new Guid(0xE6F07B5F, 0xEE97, 0x4A90, 0xB0, 0x76, 0x33, 0xF5, 0x7B, 0xF4, 0xEA, 0xA7);

    internal const uint DIREG_DEV = 0x00000001;

    internal static readonly unsafe PCWSTR IDC_SIZEALL = (char*)32646;

    internal const uint WM_ERASEBKGND = 0x0014;

    internal const uint WM_DWMCOMPOSITIONCHANGED = 0x031e;

    internal const uint WM_NCHITTEST = 0x0084;

    internal const uint WM_EXITSIZEMOVE = 0x0232;

    internal const uint WM_MOVING = 0x0216;

    internal const uint WM_DPICHANGED = 736u;

    internal const uint WM_NCCREATE = 0x0081;

    internal const uint WM_NCDESTROY = 0x0082;

    internal const uint USER_DEFAULT_SCREEN_DPI = 96;

    /// <inheritdoc cref="RegCloseKey(HKEY)" />
    [DllImport("ADVAPI32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern WIN32_ERROR RegCloseKey(HKEY hKey);

    /// <summary>
    /// <para>Retrieves the type and data for the specified value name associated with an open registry key.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winreg/nf-winreg-regqueryvalueexw"/>
    /// <param name="hKey"><para>Type: <b>HKEY</b></para> <para>A handle to an open registry key.</para></param>
    /// <param name="lpValueName"><para>Type: <b>LPCWSTR</b></para> <para>Pointer to a null-terminated string containing the name of the value to query.</para> <para>If a default (unnamed) value is to be retrieved, string can be <b>NULL</b> or a pointer to an empty string, <c>""</c>.</para></param>
    /// <param name="lpReserved">
    /// <para>Type: <b>LPDWORD</b></para>
    /// <para><b>Reserved; must be <see langword="NULL"/>.</b></para>
    /// </param>
    /// <param name="lpType"><para>Type: <b>LPDWORD</b></para> <para>Pointer to a variable that receives a code indicating the type of data stored in the specified value.</para> <para>For a list of the possible type codes, see Registry Value Types. The lpType parameter can be <b>NULL</b> if the type code is not required.</para></param>
    /// <param name="lpData">
    /// <para>Type: <b>LPBYTE</b></para>
    /// <para>Pointer to a buffer that receives the value's data. This parameter can be <b>NULL</b> if the data is not required.</para>
    /// <para>To retrieve the value string exactly as it is stored in the registry, use <see cref="HKEY"/> and <see cref="REG_VALUE_TYPE.REG_SZ"/> or <see cref="REG_VALUE_TYPE.REG_EXPAND_SZ"/> to ensure that the function performs no expansion. If dwType is <see cref="REG_VALUE_TYPE.REG_SZ"/>, no expansion is required. However, if you do not specify <see cref="HKEY"/>, then the function will mask the REG_EXPAND_SZ bit and return <see cref="REG_VALUE_TYPE.REG_SZ"/>. If you specify <see cref="HKEY"/> and the value is <see cref="REG_VALUE_TYPE.REG_EXPAND_SZ"/>, then the buffer pointed to by pvData may contain unmodified environment variables. Therefore, you must use the ExpandEnvironmentStrings function to get the actual value.</para>
    /// </param>
    /// <param name="lpcbData">
    /// <para>Type: <b>LPDWORD</b></para>
    /// <para>Pointer to a variable that specifies the size of the buffer pointed to by the lpData parameter, in bytes.</para>
    /// <para>When the function returns, this variable contains the size of the data copied to lpData. If the buffer specified by lpData parameter is not large enough, the function will succeed but will set variable pointed by this parameter to the required buffer size, in bytes. If lpData is <b>NULL</b> and lpcbData is non- <b>NULL</b>, the function returns <b>ERROR_SUCCESS</b> and stores the size of the data, in bytes, in the variable pointed to by lpcbData. This enables an application to determine the best way to allocate a buffer for the value's data.</para>
    /// <para>This variable must be <b>NULL</b> if lpData is <b>NULL</b> and dwType is <b>REG_SZ</b> or <b>REG_EXPAND_SZ.</b></para>
    /// <para>If lpData is <b>NULL</b> and lpcbData is <b>NULL</b>, the function returns <b>ERROR_SUCCESS</b> as long as the specified value exists in the registry.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>LSTATUS</b></para>
    /// <para>If the function succeeds, the function returns <see cref="WIN32_ERROR.ERROR_SUCCESS"/>.</para>
    /// <para>If a default (unnamed) value is not set, the function returns <see cref="WIN32_ERROR.ERROR_FILE_NOT_FOUND"/>.</para>
    /// </returns>
    [DllImport("ADVAPI32.dll", ExactSpelling = true, EntryPoint = "RegQueryValueExW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe WIN32_ERROR RegQueryValueEx(HKEY hKey, [Optional] PCWSTR lpValueName, [Optional] uint* lpReserved, [Optional] REG_VALUE_TYPE* lpType, [Optional] byte* lpData, [Optional] uint* lpcbData);

    /// <inheritdoc cref="GetDpiForMonitor(HMONITOR, MONITOR_DPI_TYPE, uint*, uint*)" />
    [DllImport("api-ms-win-shcore-scaling-l1-1-1.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows8.1")]
    internal static extern unsafe HRESULT GetDpiForMonitor(HMONITOR hmonitor, MONITOR_DPI_TYPE dpiType, uint* dpiX, uint* dpiY);

    /// <summary>
    /// <para>Retrieves the size, in characters, of the device ID of a device instance. The device ID for a device instance serves as its name and is maintained by PnP Manager.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows-hardware/drivers/ddi/cfgmgr32/nf-cfgmgr32-cm_get_device_id_size"/>
    /// <param name="pulLen"><para>Type: <b>PULONG</b></para> <para>A pointer to a caller-allocated <b>ULONG</b> variable that returns the size, in characters, of the device ID, not including the terminating <b>NULL</b>.</para></param>
    /// <param name="dnDevInst"><para>Type: <b>DEVINST</b></para> <para>A device instance handle, previously obtained from a call to </para></param>
    /// <param name="ulFlags"><para>Type: <b>ULONG</b></para> <para>This parameter is currently unused and must be zero.</para></param>
    /// <returns>
    /// <para>Type: <b><c>CONFIGRET</c></b></para>
    /// <para>Returns <c>CR_SUCCESS</c> if the operation completed successfully. Otherwise, returns a <c>CR_</c> value that indicates the error. CR_INVALID_FLAG</para>
    /// </returns>
    /// <remarks>
    /// <para>The <c>CM_Get_Device_ID_Size</c> function returns the size, in characters, of a device's device instance ID. To get the device instance ID after obtaining the device size, use the <c>CM_Get_Device_ID</c> function.</para>
    /// <para>The <c>CM_Get_Device_ID_Size</c> method is obsolete. Use the <c>CM_Get_Device_ID_Ex</c> function instead.</para>
    /// </remarks>
    [DllImport("CFGMGR32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe CONFIGRET CM_Get_Device_ID_Size(uint* pulLen, uint dnDevInst, uint ulFlags);

    /// <summary>
    /// <para>Retrieves the device ID of a specified device instance. The device ID for a device instance serves as its name and is maintained by PnP Manager.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows-hardware/drivers/ddi/cfgmgr32/nf-cfgmgr32-cm_get_device_idw"/>
    /// <param name="dnDevInst"><para>Type: <b>DEVINST</b></para> <para>A device instance handle, previously obtained from a call to </para></param>
    /// <param name="Buffer"><para>Type: <b>PWSTR</b></para> <para>A pointer to a caller-allocated buffer that receives the device ID as a null-terminated string.</para> <para>If <c>ulFlags</c> specifies <c>CM_GET_DEVICE_ID_ALLOW_MULTI_FILTERS</c>, the device ID might be a multi-element device ID.</para></param>
    /// <param name="BufferLen"><para>Type: <b>ULONG</b></para> <para>The length of the buffer, in characters.</para></param>
    /// <param name="ulFlags"><para>Type: <b>ULONG</b></para> <para>This parameter must be zero or one of the following flags.</para></param>
    /// <returns>
    /// <para>Type: <b><c>CONFIGRET</c></b></para>
    /// <para>Returns <c>CR_SUCCESS</c> if the operation completed successfully. Otherwise, returns a <c>CR_</c> value that indicates the error. CR_OUT_OF_MEMORY</para>
    /// </returns>
    /// <remarks>
    /// <para>To get the appropriate size for the <c>Buffer</c> buffer before calling <c>CM_Get_Device_ID</c>, use <c>CM_Get_Device_ID_Size</c>.</para>
    /// <para>The <c>CM_Get_Device_IDA</c> and <c>CM_Get_Device_ID</c> methods are obsolete. Use the <c>CM_Get_Device_ID_ExA</c> and <c>CM_Get_Device_ID_Ex</c> functions instead.</para>
    /// </remarks>
    [DllImport("CFGMGR32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern CONFIGRET CM_Get_Device_IDW(uint dnDevInst, PWSTR Buffer, uint BufferLen, uint ulFlags);

    /// <summary>
    /// <para>Retrieves a device instance handle to the device instance's parent in the local machine device tree.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows-hardware/drivers/ddi/cfgmgr32/nf-cfgmgr32-cm_get_parent"/>
    /// <param name="pdnDevInst"><para>Type: <b>PDEVINST</b></para> <para>A pointer to a <c>DEVINST</c> variable that receives the device instance handle of the parent device instance.</para></param>
    /// <param name="dnDevInst"><para>Type: <b>DEVINST</b></para> <para>A device instance handle, previously obtained from a call to </para></param>
    /// <param name="ulFlags"><para>Type: <b>ULONG</b></para> <para>This parameter is currently unused and must be zero.</para></param>
    /// <returns>
    /// <para>Type: <b><c>CONFIGRET</c></b></para>
    /// <para>Returns <c>CR_SUCCESS</c> if the operation completed successfully. Returns <c>CR_NO_SUCH_DEVINST</c> if <c>dnDevInst</c> does not specify a valid device instance or CR_NO_SUCH_VALUE if the device instance does not have a parent. Otherwise, this function returns a <c>CR_</c> value that indicates the error. CR_INVALID_FLAG</para>
    /// </returns>
    [DllImport("CFGMGR32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe CONFIGRET CM_Get_Parent(uint* pdnDevInst, uint dnDevInst, uint ulFlags);

    /// <inheritdoc cref="CreateDispatcherQueueController(Windows.Win32.System.WinRT.DispatcherQueueOptions, out Windows.System.DispatcherQueueController)" />
    [DllImport("CoreMessaging.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern HRESULT CreateDispatcherQueueController(Windows.Win32.System.WinRT.DispatcherQueueOptions options, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "Windows.Win32.CsWin32.InteropServices.WinRTCustomMarshaler", MarshalCookie = "Windows.System.DispatcherQueueController")] out Windows.System.DispatcherQueueController dispatcherQueueController);

    /// <summary>
    /// <para>Defines the margins of a window's client area.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/dwmapi/nf-dwmapi-dwmextendframeintoclientarea"/>
    /// <param name="hWnd"><para>Type: <b>HWND</b></para> <para>The handle to the window for which the sizing margins are to be extended.</para></param>
    /// <param name="pMarInset"><para>Type: <b>const void*</b></para> <para>A pointer to a <b>MARGINS</b> structure that describes the margins to use when extending the frame into the client area.</para></param>
    /// <returns>
    /// <para>Type: <b>HRESULT</b></para>
    /// <para>If this function succeeds, it returns <b>S_OK</b>. Otherwise, it returns an <b>HRESULT</b> error code.</para>
    /// </returns>
    [DllImport("dwmapi.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern unsafe HRESULT DwmExtendFrameIntoClientArea(HWND hWnd, MARGINS* pMarInset);

    /// <summary>
    /// <para>Enables the blur effect on a window and sets the blur region.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/dwmapi/nf-dwmapi-dwmenablebluebehindwindow"/>
    /// <param name="hWnd"><para>Type: <b>HWND</b></para> <para>The handle to the window on which the blur behind data is applied.</para></param>
    /// <param name="pBlurBehind"><para>Type: <b>const DWM_BLURBEHIND*</b></para> <para>A pointer to a DWM_BLURBEHIND structure that provides blur behind data.</para></param>
    /// <returns>
    /// <para>Type: <b>HRESULT</b></para>
    /// <para>If this function succeeds, it returns <b>S_OK</b>. Otherwise, it returns an <b>HRESULT</b> error code.</para>
    /// </returns>
    [DllImport("dwmapi.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern unsafe HRESULT DwmEnableBlurBehindWindow(HWND hWnd, DWM_BLURBEHIND* pBlurBehind);

    /// <summary>
    /// <para>Deletes a logical pen, brush, font, bitmap, region, or palette, freeing all system resources associated with the object. After the object is deleted, the specified handle is no longer valid.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/wingdi/nf-wingdi-deleteobject"/>
    /// <param name="ho"><para>Type: <b>HGDIOBJ</b></para> <para>A handle to a logical pen, brush, font, bitmap, region, or palette.</para></param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is nonzero. If the specified handle is not valid or is currently selected into a DC, the return value is zero.</para>
    /// </returns>
    [DllImport("GDI32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL DeleteObject(HGDIOBJ ho);

    /// <summary>
    /// <para>Creates a rectangular region.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/wingdi/nf-wingdi-createrectrgn"/>
    /// <param name="x1">
    /// <para>Type: <b>int</b></para>
    /// <para>The x-coordinate, in logical units, of the upper-left corner of the region.</para>
    /// </param>
    /// <param name="y1">
    /// <para>Type: <b>int</b></para>
    /// <para>The y-coordinate, in logical units, of the upper-left corner of the region.</para>
    /// </param>
    /// <param name="x2">
    /// <para>Type: <b>int</b></para>
    /// <para>The x-coordinate, in logical units, of the lower-right corner of the region.</para>
    /// </param>
    /// <param name="y2">
    /// <para>Type: <b>int</b></para>
    /// <para>The y-coordinate, in logical units, of the lower-right corner of the region.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>HRGN</b></para>
    /// <para>If the function succeeds, the return value identifies a region.</para>
    /// <para>If the function fails, the return value is <b>NULL</b>.</para>
    /// </returns>
    [DllImport("GDI32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HRGN CreateRectRgn(int x1, int y1, int x2, int y2);

    /// <summary>
    /// <para>Creates a logical brush that has the specified solid color.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/wingdi/nf-wingdi-createsolidbrush"/>
    /// <param name="color"><para>Type: <b>COLORREF</b></para> <para>The color of the brush. To create a <b>COLORREF</b> color value, use the RGB macro.</para></param>
    /// <returns>
    /// <para>Type: <b>HBRUSH</b></para>
    /// <para>If the function succeeds, the return value identifies a logical brush.</para>
    /// <para>If the function fails, the return value is <b>NULL</b>.</para>
    /// </returns>
    [DllImport("GDI32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HBRUSH CreateSolidBrush(COLORREF color);

    /// <summary>
    /// <para>Creates a DIB that applications can write to directly. The function gives you a pointer to the location of the bitmap bit values. You can supply a handle to a file-mapping object that the function will use to create the bitmap, or you can let the system allocate the memory for the bitmap.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/wingdi/nf-wingdi-createdibsection"/>
    /// <param name="hdc"><para>Type: <b>HDC</b></para> <para>A handle to a device context. If the value of iUsage is DIB_PAL_COLORS, the function uses this device context's logical palette to initialize the DIB colors.</para></param>
    /// <param name="pbmi"><para>Type: <b>const BITMAPINFO*</b></para> <para>A pointer to a BITMAPINFO structure that specifies various attributes of the DIB, including the bitmap dimensions and colors.</para></param>
    /// <param name="usage"><para>Type: <b>UINT</b></para> <para>The type of data contained in the bmiColors array member of the BITMAPINFO structure pointed to by pbmi (either logical palette indexes or literal RGB values).</para></param>
    /// <param name="ppvBits"><para>Type: <b>void**</b></para> <para>A pointer to a variable that receives a pointer to the location of the DIB bit values.</para></param>
    /// <param name="hSection"><para>Type: <b>HANDLE</b></para> <para>A handle to a file-mapping object that the function will use to create the DIB. This parameter can be <b>NULL</b>.</para></param>
    /// <param name="offset"><para>Type: <b>DWORD</b></para> <para>The offset from the beginning of the file-mapping object referenced by hSection where storage for the bitmap bit values is to begin. This value is ignored if hSection is <b>NULL</b>.</para></param>
    /// <returns>
    /// <para>Type: <b>HBITMAP</b></para>
    /// <para>If the function succeeds, the return value is a handle to the newly created DIB, and *ppvBits points to the bitmap bit values.</para>
    /// <para>If the function fails, the return value is <b>NULL</b>, and *ppvBits is <b>NULL</b>.</para>
    /// </returns>
    [DllImport("GDI32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe HBITMAP CreateDIBSection([Optional] HDC hdc, BITMAPINFO* pbmi, DIB_USAGE usage, void** ppvBits, [Optional] HANDLE hSection, uint offset);

    /// <summary>
    /// <para>Selects an object into the specified device context (DC). The new object replaces the previous object of the same type.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/wingdi/nf-wingdi-selectobject"/>
    /// <param name="hdc"><para>Type: <b>HDC</b></para> <para>A handle to the DC.</para></param>
    /// <param name="h"><para>Type: <b>HGDIOBJ</b></para> <para>A handle to the object to be selected. The specified object must have been created by using one of the following functions. Presentation-template device contexts only support metafiles. Metafile device contexts (enhanced only) only support enhanced-metafile handles. For memory DCs, only a bitmap is selectable.</para></param>
    /// <returns>
    /// <para>Type: <b>HGDIOBJ</b></para>
    /// <para>If the selected object is not a region and the function succeeds, the return value is a handle to the object being replaced. If the selected object is a region and the function succeeds, the return value is one of the following values.</para>
    /// <para>If an error occurs and the selected object is not a region, the return value is <b>NULL</b>. Otherwise, it is <b>HGDI_ERROR</b>.</para>
    /// </returns>
    [DllImport("GDI32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HGDIOBJ SelectObject(HDC hdc, HGDIOBJ h);

    /// <summary>
    /// <para>Activates an AudioClient object.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/mmdeviceapi/nf-mmdeviceapi-activateaudiointerfaceasync"/>
    /// <param name="deviceInterfacePath"><para>Type: <b>LPCWSTR</b></para> <para>The target device's device-interface path or the device identifier of a default audio-endpoint device (see Remarks). To determine a device's device-interface path, call the IMMDevice::GetId method.</para></param>
    /// <param name="riid"><para>Type: <b>REFIID</b></para> <para>The IID for the requested interface. The caller can use <b>__uuidof</b> to determine that IID.</para></param>
    /// <param name="activationParams"><para>Type: <b>PROPVARIANT*</b></para> <para>Interface specific activation parameters.</para></param>
    /// <param name="completionHandler"><para>Type: <b>IActivateAudioInterfaceCompletionHandler*</b></para> <para>A pointer to the caller's IActivateAudioInterfaceCompletionHandler interface.</para></param>
    /// <param name="activationOperation"><para>Type: <b>IActivateAudioInterfaceAsyncOperation**</b></para> <para>A pointer to a variable that receives an IActivateAudioInterfaceAsyncOperation interface for the activation operation.</para></param>
    /// <returns>
    /// <para>Type: <b>HRESULT</b></para>
    /// <para>If the asynchronous activation operation was successfully initiated, returns <b>S_OK</b>.</para>
    /// <para>If it failed, see Error Codes.</para>
    /// </returns>
    [DllImport("MMDevAPI.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows8.0")]
    internal static extern unsafe HRESULT ActivateAudioInterfaceAsync(PCWSTR deviceInterfacePath, Guid* riid, [Optional] PROPVARIANT[] activationParams, IActivateAudioInterfaceCompletionHandler completionHandler, out IActivateAudioInterfaceAsyncOperation activationOperation);

    /// <summary>
    /// <para>The <b>SetupDiDestroyDeviceInfoList</b> function deletes a device information set and frees all associated memory.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdidestroydeviceinfolist"/>
    /// <param name="DeviceInfoSet">
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>The device information set to delete.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>The function returns <b>TRUE</b> if it is successful. Otherwise, it returns <b>FALSE</b> and the logged error can be retrieved with a call to <b>GetLastError</b>.</para>
    /// </returns>
    /// <remarks>
    /// <para>For more information about device information sets and their use for device installation, see the Remarks section of Enumerating Installed Devices.</para>
    /// <para><b>Windows XP/2000:  </b>This function is not supported for remote access setup.</para>
    /// </remarks>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL SetupDiDestroyDeviceInfoList(HDEVINFO DeviceInfoSet);

    /// <summary>
    /// <para>The <b>SetupDiCreateDeviceInfoList</b> function creates an empty device information set and optionally associates the set with a device setup class and a top level window for the user interface.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdicreatedeviceinfolist"/>
    /// <param name="ClassGuid">
    /// <para>Type: <b>const GUID*</b></para>
    /// <para>A GUID structure that, if supplied, specifies the device setup class to associate with the device information set.</para>
    /// <para>If you specify <b>NULL</b>, the newly created device information set is not associated with any particular device setup class.</para>
    /// </param>
    /// <param name="hwndParent">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle of a top-level window to use for any user interface that is related to operations involving the device information set, such as selecting the device or installing a driver.</para>
    /// <para>You can specify <b>NULL</b> if there is no such window.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>If the <b>SetupDiCreateDeviceInfoList</b> function succeeds, it returns an open handle to a new device information set.</para>
    /// <para>If the function fails, it returns <b>NULL</b> and the logged error can be retrieved with a call to <b>GetLastError</b>.</para>
    /// </returns>
    /// <remarks>
    /// <para>For more information about device information sets and their use for device installation, see the Remarks section of Enumerating Installed Devices.</para>
    /// </remarks>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe HDEVINFO SetupDiCreateDeviceInfoList([Optional] Guid* ClassGuid, [Optional] HWND hwndParent);

    /// <summary>
    /// <para>The <b>SetupDiGetClassDevs</b> function returns a handle to a device information set that contains requested device information elements for a local computer.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdigetclassdevsw"/>
    /// <param name="ClassGuid">
    /// <para>Type: <b>const GUID*</b></para>
    /// <para>A pointer to the GUID for a device setup class or a device interface class. This pointer is optional and can be <b>NULL</b>.</para>
    /// <para>If the <i>Flags</i> parameter specifies the <b>DIGCF_DEVICEINTERFACE</b> flag, the <i>ClassGuid</i> parameter must specify a device interface class GUID. Conversely, if <i>Flags</i> specifies the <b>DIGCF_ALLCLASSES</b> flag, <i>ClassGuid</i> must be <b>NULL</b>. Otherwise, <i>ClassGuid</i> can either specify or not specify a device setup class GUID.</para>
    /// <para>To retrieve the list of device setup classes present on a computer, call the SetupDiBuildClassInfoList or SetupDiBuildClassInfoListEx function.</para>
    /// <para>To retrieve the list of device interface classes present on a computer, use one of the following techniques. Note that device interface classes might not be present on all operating systems.</para>
    /// <para>In addition, device interface classes are registered under the HKLM\System\CurrentControlSet\Control\DeviceClasses subkey.</para>
    /// </param>
    /// <param name="Enumerator">
    /// <para>Type: <b>PCWSTR</b></para>
    /// <para>A pointer to a NULL-terminated string that specifies: </para>
    /// <para>When enumerating devices of a particular setup class or device interface class, the <i>Enumerator</i> parameter is optional and should be <b>NULL</b>.</para>
    /// <para>For device enumeration by class (<i>Flags</i> specifies the <b>DIGCF_ALLCLASSES</b> or <b>DIGCF_DEVICEINTERFACE</b> flag), this parameter can specify a Plug and Play enumerator (for example, PCI, PCMCIA, USB, or SBP2).</para>
    /// </param>
    /// <param name="hwndParent">
    /// <para>Type: <b>HWND</b></para>
    /// <para>The handle of a top-level window to use for any user interface that is related to device installation, such as a <i>Select Device</i> dialog box.</para>
    /// <para>This handle is optional and can be <b>NULL</b> if no top-level parent window is needed.</para>
    /// </param>
    /// <param name="Flags">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>A variable of type <b>DWORD</b> that specifies control options that filter the device information elements that are added to the device information set. This parameter can be a bitwise OR of zero or more of the following flags. </para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>If the operation succeeds, <b>SetupDiGetClassDevs</b> returns a handle to a device information set that contains all installed devices that matched the supplied parameters. If the operation fails, the function returns INVALID_HANDLE_VALUE. To get extended error information, call GetLastError.</para>
    /// </returns>
    /// <remarks>
    /// <para>For an overview of the use of this function for device enumeration, see the Remarks section of Enumerating Installed Devices.</para>
    /// </remarks>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetupDiGetClassDevsW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe HDEVINFO SetupDiGetClassDevs([Optional] Guid* ClassGuid, [Optional] PCWSTR Enumerator, [Optional] HWND hwndParent, SETUP_DI_GET_CLASS_DEVS_FLAGS Flags);

    /// <summary>
    /// <para>The <b>SetupDiOpenDeviceInterface</b> function opens a device interface and returns a handle with which to access the interface.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdiopendeviceinterfacew"/>
    /// <param name="DeviceInfoSet">
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>A handle to a device information set that contains a device interface returned by SetupDiEnumDeviceInterfaces.</para>
    /// </param>
    /// <param name="DevicePath">
    /// <para>Type: <b>PCWSTR</b></para>
    /// <para>Device interface path that defines the device interface to open.</para>
    /// <para>To retrieve this device interface path from a SP_DEVICE_INTERFACE_DATA structure, call SetupDiGetDeviceInterfaceDetail.</para>
    /// </param>
    /// <param name="OpenFlags">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>Indicates the operational mode of the device interface. Can be zero or one of the following values: </para>
    /// <para>The specified open flags are used in subsequent calls to CreateFile to access the directory that represents the device interface.</para>
    /// </param>
    /// <param name="DeviceInterfaceData">
    /// <para>Type: <b>PSP_DEVICE_INTERFACE_DATA</b></para>
    /// <para>A pointer to an SP_DEVICE_INTERFACE_DATA structure that specifies the device interface instance to associate with the opened handle. This parameter is optional and can be <b>NULL</b>.</para>
    /// <para>If the structure pointed to by DeviceInterfaceData is supplied, the structure must have been previously retrieved by a successful call to SetupDiEnumDeviceInterfaces.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>The returned value is <b>TRUE</b> if the function succeeds. Otherwise, <b>SetupDiOpenDeviceInterface</b> returns <b>FALSE</b> and the logged error can be retrieved by called GetLastError.</para>
    /// <para>Expected errors include but are not limited to those in the following table.</para>
    /// </returns>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetupDiOpenDeviceInterfaceW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL SetupDiOpenDeviceInterface(HDEVINFO DeviceInfoSet, PCWSTR DevicePath, uint OpenFlags, [Optional] SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);

    /// <summary>
    /// <para>The <b>SetupDiEnumDeviceInterfaces</b> function enumerates the device interfaces that are contained in a device information set.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdienumdeviceinterfaces"/>
    /// <param name="DeviceInfoSet">
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>A pointer to a device information set that contains the device interfaces for which to return information. This handle is typically returned by SetupDiGetClassDevs.</para>
    /// </param>
    /// <param name="DeviceInfoData">
    /// <para>Type: <b>PSP_DEVINFO_DATA</b></para>
    /// <para>A pointer to an SP_DEVINFO_DATA structure that specifies a device information element in DeviceInfoSet.</para>
    /// <para>This parameter is optional and can be <b>NULL</b>. If this parameter is specified, <b>SetupDiEnumDeviceInterfaces</b> constrains the enumeration to the interfaces supported by the specified device. If this parameter is <b>NULL</b>, repeated calls to <b>SetupDiEnumDeviceInterfaces</b> return information about the interfaces that are associated with all the device information elements in DeviceInfoSet. This pointer is typically returned by SetupDiEnumDeviceInfo.</para>
    /// </param>
    /// <param name="InterfaceClassGuid">
    /// <para>Type: <b>const GUID*</b></para>
    /// <para>A pointer to a GUID that specifies the device interface class for the requested interface.</para>
    /// </param>
    /// <param name="MemberIndex">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>A zero-based index into the list of interfaces in the device information set. The caller should call this function first with <i>MemberIndex</i> set to zero to obtain the first interface. Then, repeatedly increment <i>MemberIndex</i> and retrieve an interface until this function fails and <b>GetLastError</b> returns <b>ERROR_NO_MORE_ITEMS</b>.</para>
    /// </param>
    /// <param name="DeviceInterfaceData">
    /// <para>Type: <b>PSP_DEVICE_INTERFACE_DATA</b></para>
    /// <para>A pointer to a caller-allocated buffer that contains an SP_DEVICE_INTERFACE_DATA structure that specifies a device interface in DeviceInfoSet.</para>
    /// <para>Set <i>cbSize</i> to <c>sizeof(SP_DEVICE_INTERFACE_DATA)</c> before calling this function.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>The function returns <b>TRUE</b> if the function completed without error. If the function completed with an error, <b>FALSE</b> is returned; the error code for the failure can be retrieved by calling GetLastError.</para>
    /// </returns>
    /// <remarks>
    /// <para>To determine whether an existing device instance exports a device interface class, call either <b>SetupDiEnumDeviceInterfaces</b> or SetupDiGetDeviceInterfaces.</para>
    /// <para>Before calling <b>SetupDiEnumDeviceInterfaces</b>, a device information set has to be created by using a call to SetupDiGetClassDevs.</para>
    /// <para><b>Showing or Hiding SetupDiEnumDeviceInterfaces</b></para>
    /// <para>Minimum supported client  < br />Windows XP  < br />Minimum supported server  < br />Windows Server 2003</para>
    /// </remarks>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL SetupDiEnumDeviceInterfaces(HDEVINFO DeviceInfoSet, [Optional] SP_DEVINFO_DATA* DeviceInfoData, Guid* InterfaceClassGuid, uint MemberIndex, SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);

    /// <summary>
    /// <para>The <b>SetupDiGetDeviceInterfaceDetail</b> function returns details about a device interface.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdigetdeviceinterfacedetailw"/>
    /// <param name="DeviceInfoSet">
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>A handle to the device information set that contains the interface for which to retrieve details. This handle is typically returned by <b>SetupDiGetClassDevs</b>.</para>
    /// </param>
    /// <param name="DeviceInterfaceData">
    /// <para>Type: <b>PSP_DEVICE_INTERFACE_DATA</b></para>
    /// <para>A pointer to an <b>SP_DEVICE_INTERFACE_DATA</b> structure that specifies the interface in DeviceInfoSet for which to retrieve details. A pointer of this type is typically returned by <b>SetupDiEnumDeviceInterfaces</b>.</para>
    /// </param>
    /// <param name="DeviceInterfaceDetailData">
    /// <para>Type: <b>PSP_DEVICE_INTERFACE_DETAIL_DATA_W</b></para>
    /// <para>A pointer to a caller-allocated buffer that contains, on input, the address of an <b>SP_DEVICE_INTERFACE_DETAIL_DATA</b> structure and receives information about the interface specified by DeviceInterfaceData.</para>
    /// <para>This parameter is optional and can be <b>NULL</b>. This parameter must be <b>NULL</b> if DeviceInterfaceDetailSize is zero. If this parameter is <b>NULL</b>, the caller is requesting the required buffer size, returned in the variable pointed to by RequiredSize.</para>
    /// <para>The caller must set <i>DeviceInterfaceDetailData.cbSize</i> to (sizeof(SP_DEVICE_INTERFACE_DETAIL_DATA) to retrieve device interface detail data.</para>
    /// <para>If this parameter is specified, DeviceInterfaceDetailSize (below) must be set accordingly.</para>
    /// </param>
    /// <param name="DeviceInterfaceDetailDataSize">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>The size, in bytes, of the DeviceInterfaceDetailData buffer.</para>
    /// <para>This size should be at least (offsetof(SP_DEVICE_INTERFACE_DETAIL_DATA, DevicePath) + sizeof(TCHAR)) to retrieve interface detail data.</para>
    /// <para>This parameter must be zero if DeviceInterfaceDetailData is <b>NULL</b>.</para>
    /// </param>
    /// <param name="RequiredSize">
    /// <para>Type: <b>PDWORD</b></para>
    /// <para>A pointer to a variable of type <b>DWORD</b> that receives the required size of the DeviceInterfaceDetailData buffer.</para>
    /// <para>This parameter is optional and can be <b>NULL</b>.</para>
    /// </param>
    /// <param name="DeviceInfoData">
    /// <para>Type: <b>PSP_DEVINFO_DATA</b></para>
    /// <para>A pointer to a caller-allocated buffer that receives information about the device that supports the requested interface.</para>
    /// <para>The caller must set <i>DeviceInfoData.cbSize</i> to (sizeof(SP_DEVINFO_DATA) before calling this function.</para>
    /// <para>This parameter is optional and can be <b>NULL</b>.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>The function returns <b>TRUE</b> if it is successful. Otherwise, it returns <b>FALSE</b> and the logged error can be retrieved with a call to <b>GetLastError</b>.</para>
    /// </returns>
    /// <remarks>
    /// <para>Minimum supported client  < br />Windows XP  < br />Minimum supported server  < br />Windows Server 2003</para>
    /// </remarks>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetupDiGetDeviceInterfaceDetailW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL SetupDiGetDeviceInterfaceDetail(HDEVINFO DeviceInfoSet, SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData, [Optional] SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, [Optional] uint* RequiredSize, [Optional] SP_DEVINFO_DATA* DeviceInfoData);

    /// <summary>
    /// <para>The <b>SetupDiOpenDevRegKey</b> function opens a registry key for device-specific configuration information.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/setupapi/nf-setupapi-setupdiopendevregkey"/>
    /// <param name="DeviceInfoSet">
    /// <para>Type: <b>HDEVINFO</b></para>
    /// <para>A handle to a device information set that contains the device information element for which to open a device-specific registry key.</para>
    /// </param>
    /// <param name="DeviceInfoData">
    /// <para>Type: <b>PSP_DEVINFO_DATA</b></para>
    /// <para>A pointer to the SP_DEVINFO_DATA structure for which a device-specific registry key is to be created, opened or deleted.</para>
    /// </param>
    /// <param name="Scope">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>This parameter can be one of the following values: </para>
    /// <para>Note that a properly installed device always has a hardware profile-specific device registry key (DIREG_DEV or <b>DIREG_DRV</b>), so <b>DIREG_DEV</b> or <b>DIREG_DRV</b> can only fail if accessing the registry fails.</para>
    /// <para>When <i>Scope</i> is <b>DIREG_BOTH</b>, the function only succeeds if both the configuration-specific (<b>DIREG_DEV</b> or <b>DIREG_DRV</b>) keys can be opened successfully. For more information, see Hardware Profile-Specific Registry Settings.</para>
    /// </param>
    /// <param name="HwProfile">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>A value that specifies the hardware profile identifier (HWPROFILE_ID) of the hardware profile-specific registry key. To open a global registry key, set this parameter to zero.</para>
    /// <para>Note that <i>HwProfile</i> should always be zero on Server versions of Windows because hardware profiles are not supported.</para>
    /// </param>
    /// <param name="KeyType">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>A value that specifies the type of the device-specific key to open or create. This parameter can have one of following values: </para>
    /// <para>Any driver or application that uses an <b>HKEY_CURRENT_xxx</b> alias instead of <b>DIREG_DRV</b> to create a driver-specific registry key will not work on some versions of Windows 2000.</para>
    /// </param>
    /// <param name="samDesired">
    /// <para>Type: <b>REGSAM</b></para>
    /// <para>A bitmask that specifies the type of access the caller needs to the key. For more information, see Registry Key Security and Access. </para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>HKEY</b></para>
    /// <para>If the operation succeeds, <b>SetupDiOpenDevRegKey</b> returns a handle to the opened key. Call <b>RegCloseKey</b> to close the handle when it is no longer needed.</para>
    /// <para>If the operation fails, <b>SetupDiOpenDevRegKey</b> returns the value <b>INVALID_HANDLE_VALUE</b>. To get extended error information, call <b>GetLastError</b>.</para>
    /// <para>If one of the calling parameters is not valid, <b>GetLastError</b> returns <b>ERROR_INVALID_PARAMETER</b>.</para>
    /// </returns>
    /// <remarks>
    /// <para><b>Windows Vista and later:  </b>All device configuration settings are written to per-user registry keys. This function does not return handles to per-user registry keys. Use SetupDiOpenDevRegKey only to read device configuration settings.</para>
    /// <para>Most NDIS drivers that use NDISInitializeHandleContext to read or write driver-specific context data should call NdisOpenConfigurationKeyByName to do so because NdisOpenConfigurationKeyByName function can flush writes to a registry key so that other functions can read the updated volatile key immediately.</para>
    /// <para><b>Showing or Hiding SetupDiOpenDevRegKeyWindows Server 2003 with SP1, Windows XP with SP2 and Windows 2000 with SP4:  </b>If <i>Scope</i> is <b>DIREG_DEV</b> or <b>DIREG_BOTH</b>, you can open a hardware profile-specific device configuration registry key (<b>DIREG_DEV</b>) or both types of configuration-specific keys simultaneously (<b>DIREG_BOTH</b>). Otherwise, you are limited to opening only driver-specific registry keys (<b>DIREG_DRV</b>). For more information, see Accessing Driver-Specific and Device-Specific Registry Information.</para>
    /// <para>Note that it is always necessary for driver code within WDM/WDF driver stack to open registry keys via <c>IoOpenDeviceRegistryKey</c> or <c>IoOpenDeviceInterfaceRegistryKey</c> APIs, to avoid running into registry redirector and lower IRQL related issue.</para>
    /// </remarks>
    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe HKEY SetupDiOpenDevRegKey(HDEVINFO DeviceInfoSet, SP_DEVINFO_DATA* DeviceInfoData, uint Scope, uint HwProfile, uint KeyType, uint samDesired);

    /// <summary>
    /// <para>The <c>EnumDisplayMonitors</c> function enumerates display monitors (including invisible pseudo-monitors associated with the mirroring drivers) that intersect a region formed by the intersection of a specified clipping rectangle and the visible region of a device context. <c>EnumDisplayMonitors</c> calls an application-defined callback function once for each monitor that is enumerated. Note that <c>GetSystemMetrics (SM_CMONITORS)</c> counts only the display monitors.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-enumdisplaymonitors"/>
    /// <param name="hdc">
    /// <para>Type: <b>HDC</b></para>
    /// <para>A handle to a display device context that defines the visible region of interest. If this parameter is <b>NULL</b>, the <b>hdcMonitor</b> parameter passed to the callback function will be <b>NULL</b>, and the visible region of interest is the virtual screen that encompasses all the displays on the desktop.</para>
    /// </param>
    /// <param name="lprcClip">
    /// <para>Type: <b>LPRECT</b></para>
    /// <para>A pointer to a <b>RECT</b> structure that specifies a clipping rectangle. The region of interest is the intersection of the clipping rectangle with the visible region specified by <i>hdc</i>. If <i>hdc</i> is non- <b>NULL</b>, the coordinates of the clipping rectangle are relative to the origin of the device context. If <i>hdc</i> is <b>NULL</b>, the coordinates are virtual-screen coordinates. This parameter can be <b>NULL</b> if you don't want to clip the region specified by <i>hdc</i>.</para>
    /// </param>
    /// <param name="lpfnEnum">
    /// <para>Type: <b>MONITORENUMPROC</b></para>
    /// <para>A pointer to an application-defined MonitorEnumProc callback function to be called with a display monitor handle and a device context handle.</para>
    /// </param>
    /// <param name="dwData">
    /// <para>Type: <b>LPARAM</b></para>
    /// <para>Application-defined data that <c>EnumDisplayMonitors</c> passes directly to the enumeration function. The application can use this parameter to pass additional data.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is <b>TRUE</b>.</para>
    /// <para>If the function fails, the return value is <b>FALSE</b>. <c>EnumDisplayMonitors</c> returns <b>FALSE</b> if the callback function returns <b>FALSE</b> or if the function fails.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL EnumDisplayMonitors([Optional] HDC hdc, [Optional] RECT* lprcClip, [MarshalAs(UnmanagedType.FunctionPtr)] MONITORENUMPROC lpfnEnum, LPARAM dwData);

    /// <summary>
    /// <para>The <c>GetMonitorInfo</c> function retrieves information about a display monitor.</para>
    /// </summary>
    /// <remarks>
    /// <para><c>GetMonitorInfo</c> stores the information in a <c>MONITORINFO</c> or <c>MONITORINFOEX</c> structure, supplied by the application. Applications should initialize the <i>cbSize</i> member of the structure to the size, in bytes, of the structure before calling this function.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-getmonitorinfow"/>
    /// <param name="hMonitor">
    /// <para>Type: <b>HMONITOR</b></para>
    /// <para>A handle to the display monitor of interest.</para>
    /// </param>
    /// <param name="lpmi">
    /// <para>Type: <b>LPMONITORINFO</b></para>
    /// <para>A pointer to a <b>MONITORINFO</b> or <b>MONITORINFOEX</b> structure that receives information about the specified display monitor.</para>
    /// <para>You must set the <i>cbSize</i> member of the structure to <c>sizeof(MONITORINFO)</c> or <c>sizeof(MONITORINFOEX)</c> before calling the <c>GetMonitorInfo</c> function. Doing so lets the function determine the type of structure you are passing to it.</para>
    /// <para>The <b>MONITORINFOEX</b> structure is a superset of the <b>MONITORINFO</b> structure. The <b>MONITORINFOEX</b> structure adds a string member to contain a name for the display monitor.</para>
    /// <para><b>Windows 95/98:  </b>This parameter points to a <b>MONITORINFOEX</b> structure.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is <b>TRUE</b>.</para>
    /// <para>If the function fails, the return value is <b>FALSE</b>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetMonitorInfoW", SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL GetMonitorInfo(HMONITOR hMonitor, MONITORINFO* lpmi);

    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HWND GetForegroundWindow();

    /// <summary>
    /// <para>The <c>EnumDisplayDevices</c> function lets you obtain information about the display devices in the current session.</para>
    /// </summary>
    /// <remarks>
    /// <para>To get information on the display adapter, call <c>EnumDisplayDevices</c> with <i>lpDevice</i> set to <b>NULL</b>.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-enumdisplaydevicesw"/>
    /// <param name="lpDevice">
    /// <para>Type: <b>LPCTSTR</b></para>
    /// <para>The device name.</para>
    /// </param>
    /// <param name="iDevNum">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>The display device.</para>
    /// </param>
    /// <param name="lpDisplayDevice">
    /// <para>Type: <b>PDISPLAY_DEVICE</b></para>
    /// <para>A pointer to a <b>DISPLAY_DEVICE</b> structure that receives information about the display device specified by <i>iDevNum</i>.</para>
    /// </param>
    /// <param name="dwFlags">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>The function may return information not currently applied to the display.</para>
    /// <para>Set the EDD_GET_DEVICE_INTERFACE_NAME flag to retrieve the device interface name for GUID_DEVINTERFACE_MONITOR, which is registered by the operating system on a per monitor basis. The value is placed in the <b>DeviceID</b> member of the <b>DISPLAY_DEVICE</b> structure, overwriting the Plug and Play ID of the monitor. The appropriate monitor is identified by parsing of the value returned in the <b>DeviceName</b> member in the first call to EnumDisplayDevices. For more information, see Monitor Device Interface Names.</para>
    /// <para>Windows Server 2003 and Windows XP/2000:  The EDD_GET_DEVICE_INTERFACE_NAME flag is not supported until <b>Windows Server 2008 R2</b> and Windows 7. On systems prior to <b>Windows Server 2008 R2</b> and Windows 7, the <b>DeviceID</b> member will contain the same information that would be obtained from SetupDiGetDeviceInterfaceDetail with DeviceInterfaceClass = &gt; <b>GUID_DEVINTERFACE_MONITOR = &gt; </b> {E6F07B5F-EE97-4a90-B076-33F57BF4EAA7}. No validity checking is performed by <b>EnumDisplayDevices</b>.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is <b>TRUE</b>.</para>
    /// <para>If the function fails, the return value is <b>FALSE</b>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "EnumDisplayDevicesW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL EnumDisplayDevices([Optional] PCWSTR lpDevice, uint iDevNum, DISPLAY_DEVICEW* lpDisplayDevice, uint dwFlags);

    /// <summary>
    /// <para>The <c>GetDisplayConfigBufferSizes</c> function retrieves the size of the buffers that are required to call the <c>QueryDisplayConfig</c> function.</para>
    /// </summary>
    /// <remarks>
    /// <para>Call <c>GetDisplayConfigBufferSizes</c> before calling <c>QueryDisplayConfig</c> to get the sizes of the display path array and mode information array that will be filled up by the call to <c>QueryDisplayConfig</c>. You can then pass the retrieved buffer sizes to <c>QueryDisplayConfig</c> to retrieve the display paths and mode information for the desired display configuration.</para>
    /// <para><b>Windows Server 2012 and Windows 8:  </b>In Windows Server 2012 and Windows 8, you do not need to make a prior call to <c>GetDisplayConfigBufferSizes</c> before calling <c>QueryDisplayConfig</c>. You must, however, always pass an array that is large enough to retrieve the display paths and mode information for the desired display configuration.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-getdisplayconfigbuffersizes"/>
    /// <param name="flags">
    /// <para>Type: <b>UINT32</b></para>
    /// <para>The flags that specify the set of paths for which to retrieve information, specified as one of the QUERY_DISPLAY_CONFIG_FLAGS values.</para>
    /// </param>
    /// <param name="numPathArrayElements">
    /// <para>Type: <b>UINT32*</b></para>
    /// <para>The buffer size, in array elements, that the caller must allocate for the array of DISPLAYCONFIG_PATH_INFO structures that will be filled by a subsequent call to <c>QueryDisplayConfig</c>.</para>
    /// </param>
    /// <param name="numModeInfoArrayElements">
    /// <para>Type: <b>UINT32*</b></para>
    /// <para>The buffer size, in array elements, that the caller must allocate for the array of DISPLAYCONFIG_MODE_INFO structures that will be filled by a subsequent call to QueryDisplayConfig.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>LONG</b></para>
    /// <para>If the function succeeds, it returns <b>ERROR_SUCCESS</b>.</para>
    /// <para>Use <b>HRESULT_FROM_WIN32</b> to convert a Win32 error code to an <c>HRESULT</c> value.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern unsafe WIN32_ERROR GetDisplayConfigBufferSizes(QUERY_DISPLAY_CONFIG_FLAGS flags, uint* numPathArrayElements, uint* numModeInfoArrayElements);

    /// <summary>
    /// <para>The <c>QueryDisplayConfig</c> function retrieves display configuration information about the device.</para>
    /// </summary>
    /// <remarks>
    /// <para>Locally unique identifiers (LUIDs) do not uniquely identify adapters in a multi-GPU system. To uniquely identify an adapter in a multi-GPU or multi-display-controller system, enumerate the adapter based on device name by using the structures that are returned from the <c>QueryDisplayConfig</c> function. For example, the <b>id</b> member of the DISPLAYCONFIG_SOURCE_DEVICE_NAME structure returned by the <c>DisplayConfigGetDeviceInfo</c> function identifies the name or index of the GPU/adapter of the source of the current path. Similarly, the <b>id</b> member of the DISPLAYCONFIG_TARGET_DEVICE_NAME structure returned by the <c>DisplayConfigGetDeviceInfo</c> function identifies the name or index of the GPU of the target end of the current path.</para>
    /// <para>To retrieve the display configuration information through multiple calls to the <c>QueryDisplayConfig</c> function, your application should always specify the value of the <i>currentTopologyId</i> parameter as NULL in the call to <c>QueryDisplayConfig</c>.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-querydisplayconfig"/>
    /// <param name="flags">
    /// <para>Type: <b>UINT32</b></para>
    /// <para>The set of display paths for which to retrieve information. This value must be one of the QUERY_DISPLAY_CONFIG_FLAGS values.</para>
    /// </param>
    /// <param name="numPathArrayElements">
    /// <para>Type: <b>UINT32*</b></para>
    /// <para>The size of the array of DISPLAYCONFIG_PATH_INFO structures that are pointed to by the <i>pathArray</i> parameter.</para>
    /// <para>If the <i>flags</i> parameter is <b>QDC_ALL_PATHS</b>, this value specifies the desired value that the caller should retrieve from the <c>GetDisplayConfigBufferSizes</c> function. The <c>QueryDisplayConfig</c> function should not retrieve more display paths than this value. To ensure that the <c>numPathArrayElements</c> does not exceed this maximum path count, the caller must specify the <c>numPathArrayElements</c> value returned by <c>GetDisplayConfigBufferSizes</c>. Additionally, the caller must specify a buffer that is large enough to contain the array.</para>
    /// </param>
    /// <param name="pathArray">
    /// <para>Type: <b>DISPLAYCONFIG_PATH_INFO*</b></para>
    /// <para>A pointer to the array that receives the DISPLAYCONFIG_PATH_INFO structures. The array must be of size <c>numPathArrayElements</c>.</para>
    /// </param>
    /// <param name="numModeInfoArrayElements">
    /// <para>Type: <b>UINT32*</b></para>
    /// <para>The size of the array of DISPLAYCONFIG_MODE_INFO structures that are pointed to by the <i>modeInfoArray</i> parameter.</para>
    /// <para>If the <i>flags</i> parameter is <b>QDC_ALL_PATHS</b>, this value specifies the desired value that the caller should retrieve from the <c>GetDisplayConfigBufferSizes</c> function. The <c>QueryDisplayConfig</c> function should not retrieve more display modes than this value. To ensure that the <c>numModeInfoArrayElements</c> does not exceed the size of the buffer, the caller must specify the <c>numModeInfoArrayElements</c> value returned by <c>GetDisplayConfigBufferSizes</c>. Additionally, the caller must specify a buffer that is large enough to contain the array.</para>
    /// </param>
    /// <param name="modeInfoArray">
    /// <para>Type: <b>DISPLAYCONFIG_MODE_INFO*</b></para>
    /// <para>A pointer to the array that receives the DISPLAYCONFIG_MODE_INFO structures. The array must be of size <c>numModeInfoArrayElements</c>.</para>
    /// </param>
    /// <param name="currentTopologyId">
    /// <para>Type: <b>DISPLAYCONFIG_TOPOLOGY_ID*</b></para>
    /// <para>A pointer to the variable that receives the identifier of the current SDC set display device topology, or <i>0</i> if the <c>SDC_TOPOLOGY_INTERNAL</c>, <c>SDC_TOPOLOGY_CLONE</c>, <c>SDC_TOPOLOGY_EXTEND</c>, or <c>SDC_TOPOLOGY_EXTERNAL</c> flags are not set in the <i>flags</i> parameter. The <c>QueryDisplayConfig</c> function retrieves a unique identifier for the current SDC by reading this value from the persistence database.</para>
    /// <para>If an identifier for the current SDC is found, such as the case when the current topology was created through Windows, then this parameter points to <c>numTopologyId</c>, a value greater than 0. Windows assigns unique identifiers for known topologies. <a href="/windows/win32/api/winuser/ne-winuser-displayconfig_topology_id">DISPLAYCONFIG_TOPOLOGY_ID</a> provides the values for known topologies.</para>
    /// <para>If an identifier for the current SDC is not found, such as the case when the current topology was created outside Windows, then this parameter points to the value 0. The <c>QueryDisplayConfig</c> function will not store an identifier for an unknown topology in the persistence database.</para> <para><b>Note</b>??? Windows stores an identifier for a topology only if the display configuration was set explicitly by an application through a call to the <c>SetDisplayConfig</c> function, or if a user selected it in the <b>Project</b> UI. Identifiers are not stored for the default display device topologies that Windows creates.???</para>
    /// <para>Use the <c>DISPLAYCONFIG_TOPOLOGY_ID</c> enumeration to use a value returned from the <c>QueryDisplayConfig</c> function in the <c>flags</c> parameter of the <c>SetDisplayConfig</c> function.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>LONG</b></para>
    /// <para>If the function succeeds, it returns ERROR_SUCCESS.</para>
    /// <para>Use <c>HRESULT_FROM_WIN32</c> to convert a Win32 error code to an <b>HRESULT</b> value.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.1")]
    internal static extern unsafe WIN32_ERROR QueryDisplayConfig(QUERY_DISPLAY_CONFIG_FLAGS flags, uint* numPathArrayElements, DISPLAYCONFIG_PATH_INFO* pathArray, uint* numModeInfoArrayElements, DISPLAYCONFIG_MODE_INFO* modeInfoArray, [Optional] DISPLAYCONFIG_TOPOLOGY_ID* currentTopologyId);

    /// <summary>
    /// <para>The <c>DisplayConfigGetDeviceInfo</c> function retrieves display configuration information about the device.</para>
    /// </summary>
    /// <remarks>
    /// <para>Locally unique identifiers (LUIDs) do not uniquely identify adapters in a multi-GPU system. To uniquely identify an adapter in a multi-GPU or multi-display-controller system, enumerate the adapter based on device name by using the structures that are returned from this function. For example, the <b>id</b> member of the <c>DISPLAYCONFIG_SOURCE_DEVICE_NAME</c> structure returned by this function identifies the name or index of the GPU/adapter of the source of the current path. Similarly, the <b>id</b> member of the <c>DISPLAYCONFIG_TARGET_DEVICE_NAME</c> structure returned by this function identifies the name or index of the GPU of the target end of the current path.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-displayconfiggetdeviceinfo"/>
    /// <param name="requestPacket">
    /// <para>Type: <b>DISPLAYCONFIG_DEVICE_INFO_HEADER*</b></para>
    /// <para>A pointer to an instance of a structure that contains the type, size, and adapter identifier of the request packet, as well as any type specific data. The type member of the <c>DISPLAYCONFIG_DEVICE_INFO_HEADER</c> structure (packet type) can be one of the following DISPLAYCONFIG_DEVICE_INFO_TYPE values.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>int</b></para>
    /// <para>If the function succeeds, it returns ERROR_SUCCESS.</para>
    /// <para>If the function fails, it returns a non-zero error code.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern unsafe int DisplayConfigGetDeviceInfo(DISPLAYCONFIG_DEVICE_INFO_HEADER* requestPacket);

    /// <summary>
    /// <para>The <c>SetWindowLong</c> function changes an attribute of the specified window. The function also sets the 32-bit (<c>LONG</c>) value at the specified offset into the extra window memory.</para>
    /// <para>The <c>SetWindowLong</c> function has been superseded for the reasons discussed in the Remarks section. You should use the <c>SetWindowLongPtr</c> function instead.</para>
    /// </summary>
    /// <remarks>
    /// <para>The <c>SetWindowLong</c> function creates a layered window if the window class was registered with the CS_OWNDC or CS_CLASSDC style. The use of these styles is discouraged; instead, set the WS_EX_LAYERED style after registering the window.</para>
    /// <para>To write code that is compatible with both 32-bit and 64-bit versions of Windows, use <c>SetWindowLongPtr</c>. When compiling for 32-bit Windows, <c>SetWindowLongPtr</c> is defined as a call to the <c>SetWindowLong</c> function.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-setwindowlongw"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window and, indirectly, the class to which the window belongs.</para>
    /// <para>The <c>SetWindowLong</c> function fails if the process that owns the window specified by the <i>hWnd</i> parameter is at a higher process privilege in the UIPI hierarchy than the process the calling thread resides in.</para>
    /// </param>
    /// <param name="nIndex">
    /// <para>Type: <b>WINDOW_LONG_PTR_INDEX</b></para>
    /// <para>The zero-based offset to the value to be set. Valid values are in the range zero through the number of bytes of extra window memory, minus the size of an integer. To set any other value, specify one of the following values:</para>
    /// <para>To write code that is compatible with both 32-bit and 64-bit versions of Windows, use <c>GWLP_WNDPROC</c>, <c>GWLP_HINSTANCE</c>, <c>GWLP_HWNDPARENT</c>, <c>GWLP_ID</c>, <c>GWLP_USERDATA</c>, and <c>DWLP_MSGRESULT</c>. When compiling for 32-bit Windows, <c>SetWindowLongPtr</c> is defined as a call to the <c>SetWindowLong</c> function.</para>
    /// </param>
    /// <param name="dwNewLong">
    /// <para>Type: <b>int</b></para>
    /// <para>The replacement value.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>LONG</b></para>
    /// <para>If the function succeeds, the return value is the previous value of the specified 32-bit integer.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// <para>If the previous value of the specified 32-bit integer is zero, and the function succeeds, the return value is zero, but the function does not clear the last error information. This makes it difficult to determine success or failure. To deal with this, you should clear the last error information by calling <c>SetLastError</c> with 0 before calling <c>SetWindowLong</c>. Then, function failure can be indicated by a return value of zero and a <c>GetLastError</c> result that is nonzero.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "SetWindowLongW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern int SetWindowLong(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex, int dwNewLong);

    /// <summary>
    /// <para>The <c>GetWindowLong</c> function retrieves information about the specified window. The function also retrieves the 32-bit (<c>LONG</c>) value at the specified offset into the extra window memory.</para>
    /// <para>To write code that is compatible with both 32-bit and 64-bit versions of Windows, use <c>GetWindowLongPtr</c>. When compiling for 32-bit Windows, <c>GetWindowLongPtr</c> is defined as a call to the <c>GetWindowLong</c> function.</para>
    /// </summary>
    /// <remarks>
    /// <para>To write code that is compatible with both 32-bit and 64-bit versions of Windows, use <c>GetWindowLongPtr</c>.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-getwindowlongw"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window and, indirectly, the class to which the window belongs.</para>
    /// </param>
    /// <param name="nIndex">
    /// <para>Type: <b>WINDOW_LONG_PTR_INDEX</b></para>
    /// <para>The zero-based offset to the value to be retrieved. Valid values are in the range zero through the number of bytes of extra window memory, minus four; for example, if you specified 12 or more bytes of extra memory, a value of 8 would be an index to the third 32-bit integer. To retrieve any other value, specify one of the following values.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>LONG</b></para>
    /// <para>If the function succeeds, the return value is the requested value.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// <para>If the <c>GetWindowLong</c> function was not called with <b>GWLP_USERDATA</b> (<b>GWL_USERDATA</b>) to the <i>nIndex</i> parameter, and previously the <b>GetWindowLong</b> function was not called with <b>GWLP_USERDATA</b> (<b>GWL_USERDATA</b>) to the <i>nIndex</i> and the <c>SetWindowLongPtr</c> or <c>SetWindowLong</c> function was not called, the return value includes a portion of an internal pointer value used by the system.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "GetWindowLongW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern int GetWindowLong(HWND hWnd, WINDOW_LONG_PTR_INDEX nIndex);

    /// <summary>
    /// <para>The <c>SetWindowPos</c> function changes the size, position, and Z order of a child, pop-up, or top-level window. These windows are ordered according to their appearance on the screen. The topmost window receives the highest rank and is the first window in the Z order.</para>
    /// </summary>
    /// <remarks>
    /// <para>If the <i>hWnd</i> parameter identifies a child window, the <c>SetWindowPos</c> function also changes the position of the child window within its parent. That is, the X and Y coordinates are relative to the upper-left corner of the parent window's client area.</para>
    /// <para>A window can be made a topmost window either by setting the <i>hWndInsertAfter</i> parameter to <b>HWND_TOPMOST</b> and ensuring that the <b>SWP_NOZORDER</b> flag is not set, or by setting the window's position in the Z order so that it is above any existing topmost windows. When a non-topmost window is made topmost, its owned windows are also made topmost. Its owners, however, are not changed.</para>
    /// <para>If neither the <b>SWP_NOACTIVATE</b> nor <b>SWP_NOZORDER</b> flag is specified (that is, when the application requests that a window be simultaneously activated and its position in the Z order changed), the value specified in <i>hWndInsertAfter</i> is used only in the following circumstances.</para>
    /// <para>To write code that is compatible with both 32-bit and 64-bit versions of Windows, use <c>SetWindowLongPtr</c>. When compiling for 32-bit Windows, <c>SetWindowLongPtr</c> is defined as a call to the <c>SetWindowLong</c> function.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-setwindowpos"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window.</para>
    /// </param>
    /// <param name="hWndInsertAfter">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window to precede the positioned window in the Z order. This parameter must be a window handle or one of the following values.</para>
    /// <para>This parameter is ignored if the <b>SWP_NOZORDER</b> flag is set.</para>
    /// </param>
    /// <param name="X">
    /// <para>Type: <b>int</b></para>
    /// <para>The new position of the left side of the window, in client coordinates.</para>
    /// </param>
    /// <param name="Y">
    /// <para>Type: <b>int</b></para>
    /// <para>The new position of the top of the window, in client coordinates.</para>
    /// </param>
    /// <param name="cx">
    /// <para>Type: <b>int</b></para>
    /// <para>The new width of the window, in pixels.</para>
    /// </param>
    /// <param name="cy">
    /// <para>Type: <b>int</b></para>
    /// <para>The new height of the window, in pixels.</para>
    /// </param>
    /// <param name="uFlags">
    /// <para>Type: <b>UINT</b></para>
    /// <para>The window sizing and positioning flags.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is nonzero.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL SetWindowPos(HWND hWnd, [Optional] HWND hWndInsertAfter, int X, int Y, int cx, int cy, SET_WINDOW_POS_FLAGS uFlags);

    /// <summary>
    /// <para>The <c>GetClientRect</c> function retrieves the coordinates of a window's client area. The client coordinates specify the upper-left and lower-right corners of the client area. Because client coordinates are relative to the upper-left corner of a window's client area, the coordinates of the upper-left corner are (0,0).</para>
    /// </summary>
    /// <remarks>
    /// <para>When using child windows, the coordinates of the client rectangle of a child window are based on its client area and do not include the client areas of its parent window.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-getclientrect"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window whose client coordinates are to be retrieved.</para>
    /// </param>
    /// <param name="lpRect">
    /// <para>Type: <b>LPRECT</b></para>
    /// <para>A pointer to a <b>RECT</b> structure that receives the client coordinates. The <i>left</i> and <i>top</i> members are zero. The <i>right</i> and <i>bottom</i> members contain the width and height of the window.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is nonzero.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL GetClientRect(HWND hWnd, RECT* lpRect);

    /// <summary>
    /// <para>Fills a rectangle by using a rectangle structure. The rectangle is filled up to, but not including, the right column and bottom row, as with the <c>FillRgn</c> function.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-fillrect"/>
    /// <param name="hDC">
    /// <para>Type: <b>HDC</b></para>
    /// <para>A handle to the device context.</para>
    /// </param>
    /// <param name="lprc">
    /// <para>Type: <b>LPCRECT</b></para>
    /// <para>A pointer to the rectangle that is to be filled. The <b>RECT</b> structure must contain the <b>upper-left</b> and <b>lower-right</b> corners, in <b>logical coordinates</b>.</para>
    /// </param>
    /// <param name="hbr">
    /// <para>Type: <b>HBRUSH</b></para>
    /// <para>A handle to the brush used to fill the rectangle.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>int</b></para>
    /// <para>If the function succeeds, the return value is nonzero.</para>
    /// <para>If the function fails, the return value is zero.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe int FillRect(HDC hDC, RECT* lprc, HBRUSH hbr);

    /// <summary>
    /// <para>The <c>UpdateLayeredWindow</c> function updates the position, size, shape, content, and translucency of a layered window.</para>
    /// </summary>
    /// <remarks>
    /// <para>The premultiplied color for layered windows is measured in the color space associated with the window. For 32-bit-per-pixel device-independent bitmap (DIB) section bitmaps, this color space is standard RGB (sRGB). For all other bitmaps, the color space is defined by the device context (DC).</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-updatelayeredwindow"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to a layered window. A layered window is created by specifying <b>WS_EX_LAYERED</b> when creating the window with the CreateWindowEx function. Windows 8: The <b>WS_EX_LAYERED</b> style is supported for top-level windows and child windows. Previous Windows versions support <b>WS_EX_LAYERED</b> only for top-level windows.</para>
    /// </param>
    /// <param name="hdcDst">
    /// <para>Type: <b>HDC</b></para>
    /// <para>A handle to the DC for the desktop that is used to determine the color format for the colors in the <i>pblend</i> parameter. This handle is required when the window pixel format is not set or when updating an opaque window, that is, the <i>dwFlags</i> parameter contains the ULW_OPAQUE value. This handle is optional for other scenarios. An application can specify <b>NULL</b> if it is not using <i>pblend</i> to obtain the color format. The application should ensure that the specified window's pixel format is not set before specifying <b>NULL</b> . Applications can set the window pixel format by calling the SetPixelFormat function. Once the pixel format is set, the window pixel format cannot be changed.</para>
    /// <para>This handle is required when the window pixel format is not set or when updating an opaque window, that is, the <i>dwFlags</i> parameter contains the <b>ULW_OPAQUE</b> value. This handle is optional for other scenarios. An application can specify <b>NULL</b> if it is not using <i>pblend</i> to obtain the color format. The application should ensure that the specified window's pixel format is not set before specifying <b>NULL</b>. Applications can set the window pixel format by calling the <c>SetPixelFormat</c> function. Once the pixel format is set, the window pixel format cannot be changed.</para>
    /// </param>
    /// <param name="pptDst">
    /// <para>Type: <b>LPPOINT</b></para>
    /// <para>A pointer to a structure that specifies the new screen position of the layered window. If the current position is not changing, <i>pptDst</i> can be <b>NULL</b>.</para>
    /// </param>
    /// <param name="psize">
    /// <para>Type: <b>LPSIZE</b></para>
    /// <para>A pointer to a structure that specifies the new size of the layered window. If the size of the window is not changing, <i>psize</i> can be <b>NULL</b>. If <i>hdcSrc</i> is <b>NULL</b>, <i>psizeSpecifies</i> is ignored.</para>
    /// </param>
    /// <param name="hdcSrc">
    /// <para>Type: <b>HDC</b></para>
    /// <para>A handle to the device context for the surface that defines the layered window. This handle can be obtained by calling the CreateCompatibleDC function. If the shape and visual context of the window are not changing, <i>hdcSrc</i> can be <b>NULL</b>.</para>
    /// <para>A handle to the DC for the surface that defines the layered window. This handle can be obtained by calling the <c>CreateCompatibleDC</c> function. If the shape and visual context of the window are not changing, <i>hdcSrc</i> can be <b>NULL</b>.</para>
    /// </param>
    /// <param name="pptSrc">
    /// <para>Type: <b>LPPOINT</b></para>
    /// <para>A pointer to a structure that specifies the location of the layer in the device context. If <i>hdcSrc</i> is <b>NULL</b>, <i>pptSrcSpecifies</i> is ignored.</para>
    /// </param>
    /// <param name="crKey">
    /// <para>Type: <b>COLORREF</b></para>
    /// <para>A color key value. The color format for the value is the same as the color format for the source DC, that is, the <i>hdcSrc</i> parameter. Any pixels in the layered window that match this value are completely transparent.</para>
    /// </param>
    /// <param name="pblend">
    /// <para>Type: <b>BLENDFUNCTION</b></para>
    /// <para>Specifies alpha transparency and blending of the layered window. The color format is the same as the color format for the source DC, that is, the <i>hdcSrc</i> parameter. If this value is <b>NULL</b>, the layered window will be completely opaque.</para>
    /// </param>
    /// <param name="dwFlags">
    /// <para>Type: <b>DWORD</b></para>
    /// <para>This parameter can have one of the following values: </para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is nonzero.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL UpdateLayeredWindow(HWND hWnd, [Optional] HDC hdcDst, [Optional] Point* pptDst, [Optional] SIZE* psize, [Optional] HDC hdcSrc, [Optional] Point* pptSrc, COLORREF crKey, [Optional] BLENDFUNCTION* pblend, UPDATE_LAYERED_WINDOW_FLAGS dwFlags);

    /// <summary>
    /// <para>The <c>GetDC</c> function retrieves a handle to a device context (DC) for the client area of a specified window or for the entire screen. You can use the returned handle in subsequent GDI functions to draw in the DC. The device context is an opaque data structure, whose values are used internally by GDI.</para>
    /// </summary>
    /// <remarks>
    /// <para>The <c>GetDC</c> function retrieves the DC associated with the current class, window, or application. DCs have attributes that define how GDI draws lines, borders, and other output operations. An application retains ownership of this DC until it releases it by calling the <c>ReleaseDC</c> function. Failure to release the DC for each call of the <c>GetDC</c> function will result in memory leaks and other serious errors.</para>
    /// <para>Setting the flags <b>CS_OWNDC</b> or <b>CS_CLASSDC</b> affects how the system manages DCs. <b>CS_OWNDC</b> guarantees that the DC in a window is never reused by the system, allowing the attributes of the DC to be maintained. <b>CS_CLASSDC</b> sets the system to retain the attributes of the DC in a window. Therefore, changes made by calls to GDI functions made after the function that sets the window flag but before the <c>ReleaseDC</c> function exits are reflected in subsequent calls to GetDC, even in applications other than the application making the change.</para>
    /// <para>A cached DC is a better way to decrease initialization time if the window style is any of the DC types you can specify at initialization time. Setting state each time a DC is requested still ensures that the DC is in a constant state when it is moved back from cache. Therefore, global, but nonconstant settings can be changed each time the window uses the DC from cache. The attributes to consider are as follows.</para>
    /// <para>A much better performance strategy, by decreasing initialization time, is to use private class DCs. Private DCs will give you the same settings each time you use the DC if you modified whatever defaults are inappropriate during initialization. The GetDC call retrieves the cache value; therefore, global but nonconstant settings can be changed each time the window uses the DC from cache. Just like cached DCs, the attributes to consider are as follows.</para>
    /// <para><b>Windows 95/98/Me:  </b>Class, window, and private DCs cannot use colors as strongly as other DCs. When <c>GetDC</c> is called for a DC of one of these types, the system internally determines the current palette of the device associated with the DC. The next time any window creates a nonprivate DC, this palette is selected and realized. If the colors in your private palette are not present in the nonprivate palette of the device, the color of your window may appear to shift, or in some cases, fail to draw.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-getdc"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window whose DC is to be retrieved. If this value is <b>NULL</b>, <c>GetDC</c> retrieves the DC for the entire screen.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>HDC</b></para>
    /// <para>If the function succeeds, the return value is a handle to the DC for the specified window's client area.</para>
    /// <para>If the function fails, the return value is <b>NULL</b>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HDC GetDC([Optional] HWND hWnd);

    /// <summary>
    /// <para>The <c>ReleaseDC</c> function releases a device context (DC), freeing it for use by other applications. The effect of the <c>ReleaseDC</c> function depends on the type of DC. It frees only common and window DCs. It has no effect on class or private DCs.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-releasedc"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window whose device context is to be released.</para>
    /// </param>
    /// <param name="hDC">
    /// <para>Type: <b>HDC</b></para>
    /// <para>A handle to the device context to be released.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>int</b></para>
    /// <para>The return value indicates whether the DC was released. If the DC was released, the return value is 1. If the DC was not released, the return value is zero.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern int ReleaseDC([Optional] HWND hWnd, HDC hDC);

    /// <summary>
    /// <para>Destroys the specified window. The function sends WM_DESTROY and WM_NCDESTROY messages to the window to deactivate it and remove the keyboard focus from it. The function also destroys the window's menu, flushes the thread message queue, destroys timers, removes clipboard ownership, and breaks the clipboard viewer chain (if the window is at the top of the viewer chain).</para>
    /// <para>If the specified window is a parent or owner window, <c>DestroyWindow</c> automatically destroys the associated child or owned windows when it destroys the parent or owner window. The function first destroys child or owned windows, and then it destroys the parent or owner window.</para>
    /// <para><c>DestroyWindow</c> also destroys modeless dialog boxes created by the <c>CreateDialog</c> function.</para>
    /// </summary>
    /// <remarks>
    /// <para>If the window being destroyed is a child window that does not have the <b>WS_EX_NOPARENTNOTIFY</b> style, a WM_PARENTNOTIFY message is sent to the parent.</para>
    /// </remarks>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-destroywindow"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window to be destroyed.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is nonzero.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL DestroyWindow(HWND hWnd);

    /// <summary>
    /// <para>The <c>GetWindowRect</c> function retrieves the dimensions of the bounding rectangle of the specified window. The dimensions are given in screen coordinates that are relative to the upper-left corner of the screen.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-getwindowrect"/>
    /// <param name="hWnd">
    /// <para>Type: <b>HWND</b></para>
    /// <para>A handle to the window.</para>
    /// </param>
    /// <param name="lpRect">
    /// <para>Type: <b>LPRECT</b></para>
    /// <para>A pointer to a <b>RECT</b> structure that receives the screen coordinates of the upper-left and lower-right corners of the window.</para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>BOOL</b></para>
    /// <para>If the function succeeds, the return value is nonzero.</para>
    /// <para>If the function fails, the return value is zero. To get extended error information, call <c>GetLastError</c>.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL GetWindowRect(HWND hWnd, RECT* lpRect);

    /// <inheritdoc cref="DestroyCursor(Windows.Win32.UI.WindowsAndMessaging.HCURSOR)" />
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL DestroyCursor(Windows.Win32.UI.WindowsAndMessaging.HCURSOR hCursor);

    /// <summary>
    /// <para>Loads the specified cursor resource from the executable (.EXE) file associated with an application instance.</para>
    /// </summary>
    /// <inheritdoc href="https://learn.microsoft.com/windows/win32/api/winuser/nf-winuser-loadcursorw"/>
    /// <param name="hInstance">
    /// <para>Type: <b>HINSTANCE</b></para>
    /// <para>A handle to an instance of the module whose executable file contains the cursor to be loaded. To load a standard system cursor, set this parameter to <b>NULL</b>.</para>
    /// </param>
    /// <param name="lpCursorName">
    /// <para>Type: <b>LPCTSTR</b></para>
    /// <para>The name of the cursor resource to be loaded. Alternatively, this parameter can consist of the resource identifier in the low-order word and zero in the high-order word. The <b>MAKEINTRESOURCE</b> macro can also be used to create this value.</para>
    /// <para>To use one of the predefined cursors, the application must set the <i>hInstance</i> parameter to <b>NULL</b> and the <i>lpCursorName</i> parameter to one of the following values: </para>
    /// </param>
    /// <returns>
    /// <para>Type: <b>HCURSOR</b></para>
    /// <para>If the function succeeds, the return value is the handle of the newly loaded cursor.</para>
    /// <para>If the function fails, the return value is <b>NULL</b>. To get extended error information, call <b>GetLastError</b>.</para>
    /// <para>The cursor is loaded from the executable file associated with the module represented by the <i>hInstance</i> parameter if it is not a predefined system cursor.</para>
    /// </returns>
    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true, EntryPoint = "LoadCursorW")]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern Windows.Win32.UI.WindowsAndMessaging.HCURSOR LoadCursor([Optional] HINSTANCE hInstance, PCWSTR lpCursorName);

    /// <inheritdoc cref="RegQueryValueEx(HKEY, PCWSTR, uint*, REG_VALUE_TYPE*, byte*, uint*)" />
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe WIN32_ERROR RegQueryValueEx(SafeHandle hKey, [Optional] string? lpValueName, out REG_VALUE_TYPE lpType, [Optional] Span<byte> lpData, scoped ref uint lpcbData)
    {
        bool hKey_addRef = false;
        try
        {
            fixed (uint* plpcbData = &lpcbData)
            fixed (byte* plpData = &lpData.GetPinnableReference())
            fixed (REG_VALUE_TYPE* plpType = &lpType)
            fixed (char* plpValueName = lpValueName)
            {
                HKEY __hKey;
                if (hKey is not null)
                {
                    hKey.DangerousAddRef(ref hKey_addRef);
                    __hKey = (HKEY)hKey.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hKey));
                }

                return RegQueryValueEx(__hKey, plpValueName, null, plpType, plpData, plpcbData);
            }
        }
        finally
        {
            if (hKey_addRef)
            {
                hKey.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="RegQueryValueEx(HKEY, PCWSTR, uint*, REG_VALUE_TYPE*, byte*, uint*)" />
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe WIN32_ERROR RegQueryValueEx(SafeHandle hKey, [Optional] string? lpValueName, [Optional] Span<byte> lpData)
    {
        bool hKey_addRef = false;
        try
        {
            fixed (byte* plpData = &lpData.GetPinnableReference())
            fixed (char* plpValueName = lpValueName)
            {
                HKEY __hKey;
                if (hKey is not null)
                {
                    hKey.DangerousAddRef(ref hKey_addRef);
                    __hKey = (HKEY)hKey.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hKey));
                }

                return RegQueryValueEx(__hKey, plpValueName, null, null, plpData, null);
            }
        }
        finally
        {
            if (hKey_addRef)
            {
                hKey.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="GetDpiForMonitor(HMONITOR, MONITOR_DPI_TYPE, uint*, uint*)" />
    [SupportedOSPlatform("windows8.1")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT GetDpiForMonitor(HMONITOR hmonitor, MONITOR_DPI_TYPE dpiType, out uint dpiX, out uint dpiY)
    {
        fixed (uint* pdpiX = &dpiX)
        fixed (uint* pdpiY = &dpiY)
        {
            return GetDpiForMonitor(hmonitor, dpiType, pdpiX, pdpiY);
        }
    }

    /// <inheritdoc cref="CM_Get_Device_ID_Size(uint*, uint, uint)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe CONFIGRET CM_Get_Device_ID_Size(out uint pulLen, uint dnDevInst, uint ulFlags)
    {
        fixed (uint* ppulLen = &pulLen)
        {
            return CM_Get_Device_ID_Size(ppulLen, dnDevInst, ulFlags);
        }
    }

    /// <inheritdoc cref="CM_Get_Device_IDW(uint, PWSTR, uint, uint)" />
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe CONFIGRET CM_Get_Device_IDW(uint dnDevInst, Span<char> Buffer, uint ulFlags)
    {
        fixed (char* pBuffer = &Buffer.GetPinnableReference())
        {
            return CM_Get_Device_IDW(dnDevInst, pBuffer, (uint)Buffer.Length, ulFlags);
        }
    }

    /// <inheritdoc cref="CM_Get_Parent(uint*, uint, uint)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe CONFIGRET CM_Get_Parent(out uint pdnDevInst, uint dnDevInst, uint ulFlags)
    {
        fixed (uint* ppdnDevInst = &pdnDevInst)
        {
            return CM_Get_Parent(ppdnDevInst, dnDevInst, ulFlags);
        }
    }

    /// <inheritdoc cref="DwmExtendFrameIntoClientArea(HWND, MARGINS*)" />
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT DwmExtendFrameIntoClientArea(HWND hWnd, in MARGINS pMarInset)
    {
        fixed (MARGINS* ppMarInset = &pMarInset)
        {
            return DwmExtendFrameIntoClientArea(hWnd, ppMarInset);
        }
    }

    /// <inheritdoc cref="DwmEnableBlurBehindWindow(HWND, DWM_BLURBEHIND*)" />
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT DwmEnableBlurBehindWindow(HWND hWnd, in DWM_BLURBEHIND pBlurBehind)
    {
        fixed (DWM_BLURBEHIND* ppBlurBehind = &pBlurBehind)
        {
            return DwmEnableBlurBehindWindow(hWnd, ppBlurBehind);
        }
    }

    /// <inheritdoc cref="CreateRectRgn(int, int, int, int)"/>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static DeleteObjectSafeHandle CreateRectRgn_SafeHandle(int x1, int y1, int x2, int y2)
    {
        var __result = new DeleteObjectSafeHandle(default, true);
        Marshal.InitHandle(__result, (nint)CreateRectRgn(x1, y1, x2, y2));
        return __result;
    }

    /// <inheritdoc cref="CreateSolidBrush(COLORREF)"/>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static DeleteObjectSafeHandle CreateSolidBrush_SafeHandle(COLORREF color)
    {
        var __result = new DeleteObjectSafeHandle(default, true);
        Marshal.InitHandle(__result, (nint)CreateSolidBrush(color));
        return __result;
    }

    /// <inheritdoc cref="CreateDIBSection(HDC, BITMAPINFO*, DIB_USAGE, void**, HANDLE, uint)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe DeleteObjectSafeHandle CreateDIBSection([Optional] HDC hdc, BITMAPINFO* pbmi, DIB_USAGE usage, out void* ppvBits, [Optional] SafeHandle? hSection, uint offset)
    {
        bool hSection_addRef = false;
        try
        {
            fixed (void** pppvBits = &ppvBits)
            {
                HANDLE __hSection;
                if (hSection is not null)
                {
                    hSection.DangerousAddRef(ref hSection_addRef);
                    __hSection = (HANDLE)hSection.DangerousGetHandle();
                }
                else
                {
                    __hSection = (HANDLE)(0);
                }

                var __result = new DeleteObjectSafeHandle(default, true);
                Marshal.InitHandle(__result, (nint)CreateDIBSection(hdc, pbmi, usage, pppvBits, __hSection, offset));
                return __result;
            }
        }
        finally
        {
            if (hSection_addRef)
            {
                hSection!.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="SelectObject(HDC, HGDIOBJ)"/>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static DeleteObjectSafeHandle SelectObject(HDC hdc, SafeHandle h)
    {
        bool h_addRef = false;
        try
        {
            HGDIOBJ __h;
            if (h is not null)
            {
                h.DangerousAddRef(ref h_addRef);
                __h = (HGDIOBJ)h.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(h));
            }

            var __result = new DeleteObjectSafeHandle(default, true);
            Marshal.InitHandle(__result, (nint)SelectObject(hdc, __h));
            return __result;
        }
        finally
        {
            if (h_addRef)
            {
                h.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="ActivateAudioInterfaceAsync(PCWSTR, Guid*, PROPVARIANT[], IActivateAudioInterfaceCompletionHandler, out IActivateAudioInterfaceAsyncOperation)" />
    [SupportedOSPlatform("windows8.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT ActivateAudioInterfaceAsync(string deviceInterfacePath, in Guid riid, [Optional] PROPVARIANT? activationParams, IActivateAudioInterfaceCompletionHandler completionHandler, out IActivateAudioInterfaceAsyncOperation activationOperation)
    {
        fixed (Guid* priid = &riid)
        fixed (char* pdeviceInterfacePath = deviceInterfacePath)
        {
            return ActivateAudioInterfaceAsync(pdeviceInterfacePath, priid, activationParams is not null ? new PROPVARIANT[1] { activationParams.Value } : null, completionHandler, out activationOperation);
        }
    }

    /// <inheritdoc cref="SetupDiOpenDeviceInterface(HDEVINFO, PCWSTR, uint, SP_DEVICE_INTERFACE_DATA*)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL SetupDiOpenDeviceInterface(SafeHandle DeviceInfoSet, string DevicePath, uint OpenFlags, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData)
    {
        bool DeviceInfoSet_addRef = false;
        try
        {
            fixed (SP_DEVICE_INTERFACE_DATA* pDeviceInterfaceData = &DeviceInterfaceData)
            fixed (char* pDevicePath = DevicePath)
            {
                HDEVINFO __DeviceInfoSet;
                if (DeviceInfoSet is not null)
                {
                    DeviceInfoSet.DangerousAddRef(ref DeviceInfoSet_addRef);
                    __DeviceInfoSet = (HDEVINFO)DeviceInfoSet.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(DeviceInfoSet));
                }

                return SetupDiOpenDeviceInterface(__DeviceInfoSet, pDevicePath, OpenFlags, pDeviceInterfaceData);
            }
        }
        finally
        {
            if (DeviceInfoSet_addRef)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="SetupDiOpenDeviceInterface(HDEVINFO, PCWSTR, uint, SP_DEVICE_INTERFACE_DATA*)" />
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe BOOL SetupDiOpenDeviceInterface(SafeHandle DeviceInfoSet, string DevicePath, uint OpenFlags)
    {
        bool DeviceInfoSet_addRef = false;
        try
        {
            fixed (char* pDevicePath = DevicePath)
            {
                HDEVINFO __DeviceInfoSet;
                if (DeviceInfoSet is not null)
                {
                    DeviceInfoSet.DangerousAddRef(ref DeviceInfoSet_addRef);
                    __DeviceInfoSet = (HDEVINFO)DeviceInfoSet.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(DeviceInfoSet));
                }

                return SetupDiOpenDeviceInterface(__DeviceInfoSet, pDevicePath, OpenFlags, null);
            }
        }
        finally
        {
            if (DeviceInfoSet_addRef)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="SetupDiGetDeviceInterfaceDetail(HDEVINFO, SP_DEVICE_INTERFACE_DATA*, SP_DEVICE_INTERFACE_DETAIL_DATA_W*, uint, uint*, SP_DEVINFO_DATA*)" />
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe BOOL SetupDiGetDeviceInterfaceDetail(SafeHandle DeviceInfoSet, in SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, [Optional] Span<byte> DeviceInterfaceDetailData, out uint RequiredSize, ref SP_DEVINFO_DATA DeviceInfoData)
    {
        bool DeviceInfoSet_addRef = false;
        try
        {
            fixed (SP_DEVINFO_DATA* pDeviceInfoData = &DeviceInfoData)
            fixed (uint* pRequiredSize = &RequiredSize)
            fixed (byte* pDeviceInterfaceDetailData = &DeviceInterfaceDetailData.GetPinnableReference())
            fixed (SP_DEVICE_INTERFACE_DATA* pDeviceInterfaceData = &DeviceInterfaceData)
            {
                HDEVINFO __DeviceInfoSet;
                if (DeviceInfoSet is not null)
                {
                    DeviceInfoSet.DangerousAddRef(ref DeviceInfoSet_addRef);
                    __DeviceInfoSet = (HDEVINFO)DeviceInfoSet.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(DeviceInfoSet));
                }

                return SetupDiGetDeviceInterfaceDetail(__DeviceInfoSet, pDeviceInterfaceData, (SP_DEVICE_INTERFACE_DETAIL_DATA_W*)pDeviceInterfaceDetailData, (uint)DeviceInterfaceDetailData.Length, pRequiredSize, pDeviceInfoData);
            }
        }
        finally
        {
            if (DeviceInfoSet_addRef)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="SetupDiGetDeviceInterfaceDetail(HDEVINFO, SP_DEVICE_INTERFACE_DATA*, SP_DEVICE_INTERFACE_DETAIL_DATA_W*, uint, uint*, SP_DEVINFO_DATA*)" />
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe BOOL SetupDiGetDeviceInterfaceDetail(SafeHandle DeviceInfoSet, in SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, [Optional] Span<byte> DeviceInterfaceDetailData)
    {
        bool DeviceInfoSet_addRef = false;
        try
        {
            fixed (byte* pDeviceInterfaceDetailData = &DeviceInterfaceDetailData.GetPinnableReference())
            fixed (SP_DEVICE_INTERFACE_DATA* pDeviceInterfaceData = &DeviceInterfaceData)
            {
                HDEVINFO __DeviceInfoSet;
                if (DeviceInfoSet is not null)
                {
                    DeviceInfoSet.DangerousAddRef(ref DeviceInfoSet_addRef);
                    __DeviceInfoSet = (HDEVINFO)DeviceInfoSet.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(DeviceInfoSet));
                }

                return SetupDiGetDeviceInterfaceDetail(__DeviceInfoSet, pDeviceInterfaceData, (SP_DEVICE_INTERFACE_DETAIL_DATA_W*)pDeviceInterfaceDetailData, (uint)DeviceInterfaceDetailData.Length, null, null);
            }
        }
        finally
        {
            if (DeviceInfoSet_addRef)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="SetupDiOpenDevRegKey(HDEVINFO, SP_DEVINFO_DATA*, uint, uint, uint, uint)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe SafeRegistryHandle SetupDiOpenDevRegKey(SafeHandle DeviceInfoSet, in SP_DEVINFO_DATA DeviceInfoData, uint Scope, uint HwProfile, uint KeyType, uint samDesired)
    {
        bool DeviceInfoSet_addRef = false;
        try
        {
            fixed (SP_DEVINFO_DATA* pDeviceInfoData = &DeviceInfoData)
            {
                HDEVINFO __DeviceInfoSet;
                if (DeviceInfoSet is not null)
                {
                    DeviceInfoSet.DangerousAddRef(ref DeviceInfoSet_addRef);
                    __DeviceInfoSet = (HDEVINFO)DeviceInfoSet.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(DeviceInfoSet));
                }

                var __result = new SafeRegistryHandle(default, true);
                Marshal.InitHandle(__result, (nint)SetupDiOpenDevRegKey(__DeviceInfoSet, pDeviceInfoData, Scope, HwProfile, KeyType, samDesired));
                return __result;
            }
        }
        finally
        {
            if (DeviceInfoSet_addRef)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="GetMonitorInfo(HMONITOR, MONITORINFO*)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetMonitorInfo(HMONITOR hMonitor, ref MONITORINFO lpmi)
    {
        fixed (MONITORINFO* plpmi = &lpmi)
        {
            return GetMonitorInfo(hMonitor, plpmi);
        }
    }

    /// <inheritdoc cref="EnumDisplayDevices(PCWSTR, uint, DISPLAY_DEVICEW*, uint)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL EnumDisplayDevices([Optional] string? lpDevice, uint iDevNum, ref DISPLAY_DEVICEW lpDisplayDevice, uint dwFlags)
    {
        fixed (DISPLAY_DEVICEW* plpDisplayDevice = &lpDisplayDevice)
        fixed (char* plpDevice = lpDevice)
        {
            return EnumDisplayDevices(plpDevice, iDevNum, plpDisplayDevice, dwFlags);
        }
    }

    /// <inheritdoc cref="GetDisplayConfigBufferSizes(QUERY_DISPLAY_CONFIG_FLAGS, uint*, uint*)" />
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    internal static unsafe WIN32_ERROR GetDisplayConfigBufferSizes(QUERY_DISPLAY_CONFIG_FLAGS flags, out uint numPathArrayElements, out uint numModeInfoArrayElements)
    {
        fixed (uint* pnumPathArrayElements = &numPathArrayElements)
        fixed (uint* pnumModeInfoArrayElements = &numModeInfoArrayElements)
        {
            return GetDisplayConfigBufferSizes(flags, pnumPathArrayElements, pnumModeInfoArrayElements);
        }
    }

    /// <inheritdoc cref="QueryDisplayConfig(QUERY_DISPLAY_CONFIG_FLAGS, uint*, DISPLAYCONFIG_PATH_INFO*, uint*, DISPLAYCONFIG_MODE_INFO*, DISPLAYCONFIG_TOPOLOGY_ID*)" />
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    internal static unsafe WIN32_ERROR QueryDisplayConfig(QUERY_DISPLAY_CONFIG_FLAGS flags, ref uint numPathArrayElements, Span<DISPLAYCONFIG_PATH_INFO> pathArray, ref uint numModeInfoArrayElements, Span<DISPLAYCONFIG_MODE_INFO> modeInfoArray, ref DISPLAYCONFIG_TOPOLOGY_ID currentTopologyId)
    {
        fixed (DISPLAYCONFIG_TOPOLOGY_ID* pcurrentTopologyId = &currentTopologyId)
        fixed (DISPLAYCONFIG_MODE_INFO* pmodeInfoArray = &modeInfoArray.GetPinnableReference())
        fixed (uint* pnumModeInfoArrayElements = &numModeInfoArrayElements)
        fixed (DISPLAYCONFIG_PATH_INFO* ppathArray = &pathArray.GetPinnableReference())
        fixed (uint* pnumPathArrayElements = &numPathArrayElements)
        {
            return QueryDisplayConfig(flags, pnumPathArrayElements, ppathArray, pnumModeInfoArrayElements, pmodeInfoArray, pcurrentTopologyId);
        }
    }

    /// <inheritdoc cref="QueryDisplayConfig(QUERY_DISPLAY_CONFIG_FLAGS, uint*, DISPLAYCONFIG_PATH_INFO*, uint*, DISPLAYCONFIG_MODE_INFO*, DISPLAYCONFIG_TOPOLOGY_ID*)" />
    [SupportedOSPlatform("windows6.1")]
    internal static unsafe WIN32_ERROR QueryDisplayConfig(QUERY_DISPLAY_CONFIG_FLAGS flags, ref uint numPathArrayElements, Span<DISPLAYCONFIG_PATH_INFO> pathArray, ref uint numModeInfoArrayElements, Span<DISPLAYCONFIG_MODE_INFO> modeInfoArray)
    {
        fixed (DISPLAYCONFIG_MODE_INFO* pmodeInfoArray = &modeInfoArray.GetPinnableReference())
        fixed (uint* pnumModeInfoArrayElements = &numModeInfoArrayElements)
        fixed (DISPLAYCONFIG_PATH_INFO* ppathArray = &pathArray.GetPinnableReference())
        fixed (uint* pnumPathArrayElements = &numPathArrayElements)
        {
            return QueryDisplayConfig(flags, pnumPathArrayElements, ppathArray, pnumModeInfoArrayElements, pmodeInfoArray, null);
        }
    }

    /// <inheritdoc cref="DisplayConfigGetDeviceInfo(DISPLAYCONFIG_DEVICE_INFO_HEADER*)" />
    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    internal static unsafe int DisplayConfigGetDeviceInfo(ref DISPLAYCONFIG_DEVICE_INFO_HEADER requestPacket)
    {
        fixed (DISPLAYCONFIG_DEVICE_INFO_HEADER* prequestPacket = &requestPacket)
        {
            return DisplayConfigGetDeviceInfo(prequestPacket);
        }
    }

    /// <inheritdoc cref="GetClientRect(HWND, RECT*)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetClientRect(HWND hWnd, out RECT lpRect)
    {
        fixed (RECT* plpRect = &lpRect)
        {
            return GetClientRect(hWnd, plpRect);
        }
    }

    /// <inheritdoc cref="FillRect(HDC, RECT*, HBRUSH)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe int FillRect(HDC hDC, in RECT lprc, SafeHandle hbr)
    {
        bool hbr_addRef = false;
        try
        {
            fixed (RECT* plprc = &lprc)
            {
                HBRUSH __hbr;
                if (hbr is not null)
                {
                    hbr.DangerousAddRef(ref hbr_addRef);
                    __hbr = (HBRUSH)hbr.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hbr));
                }

                return FillRect(hDC, plprc, __hbr);
            }
        }
        finally
        {
            if (hbr_addRef)
            {
                hbr.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="GetWindowRect(HWND, RECT*)" />
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetWindowRect(HWND hWnd, out RECT lpRect)
    {
        fixed (RECT* plpRect = &lpRect)
        {
            return GetWindowRect(hWnd, plpRect);
        }
    }

    /// <inheritdoc cref="LoadCursor(HINSTANCE, PCWSTR)"/>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe DestroyCursorSafeHandle LoadCursor([Optional] SafeHandle? hInstance, string lpCursorName)
    {
        bool hInstance_addRef = false;
        try
        {
            fixed (char* plpCursorName = lpCursorName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_addRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(0);
                }

                var __result = new DestroyCursorSafeHandle(default, false);
                Marshal.InitHandle(__result, (nint)LoadCursor(__hInstance, plpCursorName));
                return __result;
            }
        }
        finally
        {
            if (hInstance_addRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }
}
