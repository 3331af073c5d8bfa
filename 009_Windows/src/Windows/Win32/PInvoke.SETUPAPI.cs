/*
 * Wraps SetupAPI and Configuration Manager calls used to walk a set of devices.
 * SetupDiGetClassDevs opens a device information set and hands it back inside a
 * SetupDiDestroyDeviceInfoListSafeHandle. SetupDiEnumDeviceInfo reads the set's members by
 * increasing index, and SetupDiGetDeviceRegistryProperty reads properties of one member. The
 * safe-handle overloads hold a reference on the handle for the length of each native call, so the
 * set is not destroyed mid-call. CM_Get_Device_ID_Size and CM_Get_Device_IDW form a size-then-fill
 * pair for a device instance id.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Devices.DeviceAndDriverInstallation;
using Windows.Win32.Foundation;

namespace Windows.Win32;

/// <summary>Imports from SETUPAPI.dll and CFGMGR32.dll.</summary>
public static partial class PInvoke
{
    [DllImport("SETUPAPI.dll", ExactSpelling = true, EntryPoint = "SetupDiGetClassDevsW", SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe HDEVINFO SetupDiGetClassDevs([Optional] Guid* ClassGuid, PCWSTR Enumerator, HWND hwndParent, SETUP_DI_GET_CLASS_DEVS_FLAGS Flags);

    /// <summary>Opens the set of devices of a setup class (or of all, with DIGCF_ALLCLASSES) that an enumerator such as "USB" names.</summary>
    internal static unsafe SetupDiDestroyDeviceInfoListSafeHandle SetupDiGetClassDevs(Guid? ClassGuid, string? Enumerator, HWND hwndParent, SETUP_DI_GET_CLASS_DEVS_FLAGS Flags)
    {
        // GetValueOrDefault gives a local whose address can be taken. Its pointer is passed only
        // when a GUID was supplied, so a null ClassGuid still reaches the native call as no class
        // filter.
        Guid classGuid = ClassGuid.GetValueOrDefault();
        // Pinning a null string yields a null pointer, so a null Enumerator means no enumerator.
        fixed (char* enumeratorLocal = Enumerator)
        {
            HDEVINFO result = SetupDiGetClassDevs(ClassGuid.HasValue ? &classGuid : null, enumeratorLocal, hwndParent, Flags);
            // The result is wrapped even when the call failed. IsInvalid treats -1 and 0 as no
            // set, so a failed open is never passed to SetupDiDestroyDeviceInfoList, and the
            // caller can test IsInvalid before use.
            return new SetupDiDestroyDeviceInfoListSafeHandle(result.Value, ownsHandle: true);
        }
    }

    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL SetupDiDestroyDeviceInfoList(HDEVINFO DeviceInfoSet);

    [DllImport("SETUPAPI.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL SetupDiEnumDeviceInfo(HDEVINFO DeviceInfoSet, uint MemberIndex, SP_DEVINFO_DATA* DeviceInfoData);

    /// <summary>Reads the MemberIndex-th device of the set; false once there are no more.</summary>
    internal static unsafe BOOL SetupDiEnumDeviceInfo(SafeHandle DeviceInfoSet, uint MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData)
    {
        bool added = false;
        try
        {
            // DangerousAddRef keeps the handle from being released while its raw value is in use.
            // added records whether the count was taken, so finally releases only what was added.
            DeviceInfoSet.DangerousAddRef(ref added);
            // Native code writes the member's data in place through this pointer; SetupAPI expects
            // the struct's cbSize to be set before the call.
            fixed (SP_DEVINFO_DATA* deviceInfoDataLocal = &DeviceInfoData)
            {
                return SetupDiEnumDeviceInfo(new HDEVINFO(DeviceInfoSet.DangerousGetHandle()), MemberIndex, deviceInfoDataLocal);
            }
        }
        finally
        {
            if (added)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    [DllImport("SETUPAPI.dll", ExactSpelling = true, EntryPoint = "SetupDiGetDeviceRegistryPropertyW", SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe BOOL SetupDiGetDeviceRegistryProperty(HDEVINFO DeviceInfoSet, SP_DEVINFO_DATA* DeviceInfoData, SETUP_DI_REGISTRY_PROPERTY Property, [Optional] uint* PropertyRegDataType, [Optional] byte* PropertyBuffer, uint PropertyBufferSize, [Optional] uint* RequiredSize);

    /// <summary>Reads a registry property of a device into PropertyBuffer; RequiredSize is its size in bytes.</summary>
    internal static unsafe BOOL SetupDiGetDeviceRegistryProperty(SafeHandle DeviceInfoSet, in SP_DEVINFO_DATA DeviceInfoData, SETUP_DI_REGISTRY_PROPERTY Property, out uint PropertyRegDataType, Span<byte> PropertyBuffer, out uint RequiredSize)
    {
        bool added = false;
        try
        {
            DeviceInfoSet.DangerousAddRef(ref added);
            // All four pointers stay pinned for the whole call. An empty PropertyBuffer pins to a
            // null pointer with size 0, which is how a caller asks for RequiredSize alone.
            fixed (uint* requiredSizeLocal = &RequiredSize)
            fixed (uint* propertyRegDataTypeLocal = &PropertyRegDataType)
            fixed (byte* propertyBufferLocal = PropertyBuffer)
            fixed (SP_DEVINFO_DATA* deviceInfoDataLocal = &DeviceInfoData)
            {
                // The size passed is the span length in bytes; with a 256-byte span the call gets
                // 256, and a larger property makes the call fail while RequiredSize reports the
                // size it needs.
                return SetupDiGetDeviceRegistryProperty(new HDEVINFO(DeviceInfoSet.DangerousGetHandle()), deviceInfoDataLocal, Property, propertyRegDataTypeLocal, propertyBufferLocal, (uint)PropertyBuffer.Length, requiredSizeLocal);
            }
        }
        finally
        {
            if (added)
            {
                DeviceInfoSet.DangerousRelease();
            }
        }
    }

    [DllImport("CFGMGR32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe CONFIGRET CM_Get_Device_ID_Size(uint* pulLen, uint dnDevInst, uint ulFlags);

    /// <summary>The length in characters of a device instance id, without its terminating null.</summary>
    internal static unsafe CONFIGRET CM_Get_Device_ID_Size(out uint pulLen, uint dnDevInst, uint ulFlags)
    {
        fixed (uint* pulLenLocal = &pulLen)
        {
            return CM_Get_Device_ID_Size(pulLenLocal, dnDevInst, ulFlags);
        }
    }

    [DllImport("CFGMGR32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern unsafe CONFIGRET CM_Get_Device_IDW(uint dnDevInst, PWSTR Buffer, uint BufferLen, uint ulFlags);

    /// <summary>Writes the device instance id into Buffer.</summary>
    internal static unsafe CONFIGRET CM_Get_Device_IDW(uint dnDevInst, Span<char> Buffer, uint ulFlags)
    {
        // Buffer.Length is counted in characters and needs room for the terminating null: for a
        // size of 20 from CM_Get_Device_ID_Size, the span must hold 21.
        fixed (char* bufferLocal = Buffer)
        {
            return CM_Get_Device_IDW(dnDevInst, bufferLocal, (uint)Buffer.Length, ulFlags);
        }
    }
}
