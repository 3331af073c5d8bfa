/*
 * Wraps Windows Core Audio COM calls that return results through out parameters as extension
 * methods that return the value directly. The wrappers chain: an enumerator yields a collection,
 * the collection yields devices by index, and each device gives its id, state, activated
 * interfaces and a property store. The store helpers read, test and write values by a PROPERTYKEY,
 * usually one from PropertyKeys. The policy-config wrappers raise a notification through the
 * shared PolicyConfigNotificationManager singleton before changing an endpoint's visibility, and
 * they log failures instead of rethrowing them.
 */
#pragma warning disable SYSLIB1054
using System.Runtime.InteropServices;
using WinRT.Interop;

using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.Variant;
using Windows.Win32.UI.Shell.PropertiesSystem;

using Microsoft.Extensions.Logging;
#pragma warning restore SYSLIB1054

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Extension methods to allow us to call into IMMDeviceEnumerator and other WinRT
/// interfaces in a consistent way without having to worry about the details.
/// </summary>
internal static class IMMDeviceEnumeratorExtensions
{
    /// <summary>
    /// Passes the data-flow and state filters straight through. DEVICE_STATE is a bitmask, so
    /// several states can be requested in one call.
    /// </summary>
    internal static IMMDeviceCollection EnumAudioEndpoints(this IMMDeviceEnumerator enumerator, EDataFlow inDataFlow, DEVICE_STATE inDeviceState)
    {
        enumerator.EnumAudioEndpoints(inDataFlow, inDeviceState, out IMMDeviceCollection deviceCollection);
        return deviceCollection;
    }

    internal static unsafe IMMDevice GetDevice(this IMMDeviceEnumerator enumerator, string endpointId)
    {
        // Pins the managed string so the native call gets a stable pointer to its characters. The
        // pointer is valid only inside this block, so the lookup has to happen here.
        fixed (char* endpointIdAsPointer = endpointId)
        {
            new PWSTR(endpointIdAsPointer);
            enumerator.GetDevice(endpointIdAsPointer, out IMMDevice device);
            return device;

        }
    }
}

/// <summary>
/// Extension methods to allow us to call into IMMDeviceCollection and other WinRT
/// interfaces in a consistent way without having to worry about the details.
/// </summary>
internal static class IMMDeviceCollectionExtensions
{
    internal static uint GetCount(this IMMDeviceCollection deviceCollection)
    {
        deviceCollection.GetCount(out uint pCount);
        return pCount;
    }

    /// <summary>
    /// Device numbers are zero-based and run up to GetCount() - 1. For example, with a count of 3
    /// the valid numbers are 0, 1 and 2.
    /// </summary>
    internal static IMMDevice Item(this IMMDeviceCollection deviceCollection, uint inDeviceNumber)
    {
        deviceCollection.Item(inDeviceNumber, out IMMDevice device);
        return device;
    }
}

/// <summary>
/// Extension methods to allow us to call into IMMDevice and other WinRT
/// interfaces in a consistent way without having to worry about the details.
/// </summary>
internal static class IMMDeviceExtensions
{
    internal static string GetId(this IMMDevice device)
    {
        // Copies the native string returned through the out parameter into a managed string using
        // PWSTR.ToString.
        device.GetId(out PWSTR deviceId);
        return deviceId.ToString();
    }

    internal static DEVICE_STATE GetState(this IMMDevice device)
    {
        device.GetState(out DEVICE_STATE state);
        return state;
    }

    /// <summary>
    /// Uses T's GUID as the id of the interface to request, so T is expected to be a COM interface
    /// type. If the returned object does not implement T, the cast throws InvalidCastException.
    /// </summary>
    internal static unsafe T Activate<T>(this IMMDevice device)
    {
        Guid guid = typeof(T).GUID;
        device.Activate(&guid, CLSCTX.CLSCTX_INPROC_SERVER, null, out object userData);
        return (T)userData;
    }
}

/// <summary>
/// Extension methods to allow us to call into IMMEndpoint and other WinRT
/// interfaces in a consistent way without having to worry about the details.
/// </summary>
internal static class IMMEndpointExtensions
{
    internal static EDataFlow GetDataFlow(this IMMEndpoint endpoint)
    {
        endpoint.GetDataFlow(out EDataFlow dataFlow);
        return dataFlow;
    }
}

/// <summary>
/// Extension methods to allow us to call into IPropertyStore and other WinRT
/// interfaces in a consistent way without having to worry about the details.
/// </summary>
internal static class IPropertyStoreExtensions
{
    /// <summary>
    /// The STGM value sets the access mode of the returned store. SetValueFromString writes and
    /// commits through that store.
    /// </summary>
    internal static Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore OpenPropertyStore(this IMMDevice device, STGM inSTGM)
    {
        device.OpenPropertyStore(inSTGM, out Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore propertyStore);
        return propertyStore;
    }

    /// <summary>
    /// Chooses the conversion by the variant's type tag. A string is converted from its text, a
    /// CLSID from the Guid's hyphenated string form, and a 32-bit unsigned value through
    /// Convert.ChangeType. An empty value returns default(T), and any other tag throws
    /// NotImplementedException. T must be reachable by Convert.ChangeType from the source. For
    /// example, a VT_UI4 of 5 read as int gives 5, but a value above int.MaxValue throws
    /// OverflowException.
    /// </summary>
    internal static unsafe T GetValue<T>(this Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore propStore, PROPERTYKEY key)
    {
        PROPVARIANT propVariant = default;
        propStore.GetValue(ref key, ref propVariant);

        switch (propVariant.Anonymous.Anonymous.vt)
        {
            case VARENUM.VT_LPWSTR:
                return (T)Convert.ChangeType(propVariant.Anonymous.Anonymous.Anonymous.pwszVal.ToString(), typeof(T));

            case VARENUM.VT_CLSID:
                // Dereferences the pointer to copy the GUID out of native memory before formatting
                // it.
                Guid guidVal = *propVariant.Anonymous.Anonymous.Anonymous.puuid;
                return (T)Convert.ChangeType(guidVal.ToString(), typeof(T));

            case VARENUM.VT_UI4:
                return (T)Convert.ChangeType(propVariant.Anonymous.Anonymous.Anonymous.uintVal, typeof(T));

            case VARENUM.VT_EMPTY:
                // A property that is not set gives null for reference types and 0 for numeric
                // types.
                return default;

            default:
                throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Reads the property only to check whether its type tag is VT_EMPTY. The variant is cleared in
    /// finally, so any memory it holds is released on every return path.
    /// </summary>
    internal static bool HasValue(this Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore propStore, PROPERTYKEY key)
    {
        PROPVARIANT propertyValue = default;
        propStore.GetValue(ref key, ref propertyValue);

        try
        {
            return propertyValue.Anonymous.Anonymous.vt != VARENUM.VT_EMPTY;
        }
        finally
        {
            PInvoke.PropVariantClear(ref propertyValue);
        }
    }

    /// <summary>
    /// Builds a VT_LPWSTR variant that points at the pinned managed string. SetValue and Commit
    /// both stay inside the fixed block because the pointer is valid only while the string is
    /// pinned. Commit persists the change right away.
    /// </summary>
    public static unsafe void SetValueFromString(this Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore propStore, PROPERTYKEY key, string newValue)
    {
        PROPVARIANT propVariant = new PROPVARIANT();
        propVariant.Anonymous.Anonymous.vt = VARENUM.VT_LPWSTR;

        fixed (char* newValueAsPointer = newValue)
        {
            propVariant.Anonymous.Anonymous.Anonymous.pwszVal = new PWSTR(newValueAsPointer);

            propStore.SetValue(ref key, ref propVariant);
            propStore.Commit();
        }
    }
}

internal static class IPolicyConfigExtensions
{
    /// <summary>
    /// Notifies subscribers before calling the native method, so they hear of the change even if
    /// the call then fails. Any exception, including one thrown by a subscriber, is logged and
    /// swallowed, so the caller gets no failure signal.
    /// </summary>
    public static void SetEndpointVisibility(this IPolicyConfig policyConfig, string deviceId, bool isVisible, ILogger<AudioDeviceManager> log)
    {
        try
        {
            PolicyConfigNotificationManager.Instance.NotifyWillSetEndpointVisibility(deviceId, isVisible);

            // The native method takes a short flag, so true maps to 1 and false maps to 0.
            policyConfig.SetEndpointVisibility(deviceId, isVisible ? (short)1 : (short)0);
            log.LogInformation("Successfully set visibility of: {DeviceId} to visibility {IsVisible}", deviceId, isVisible);
        }
        catch (Exception ex)
        {
            log.LogError(ex, "Failed to set visibility of device: {DeviceId}", deviceId);
        }
    }

    /// <summary>
    /// eRole selects which default is changed: console, multimedia or communications. Errors are
    /// logged, not rethrown.
    /// </summary>
    public static void SetDefaultEndpoint(this IPolicyConfig policyConfig, string deviceId, ERole eRole, ILogger<AudioDeviceManager> log)
    {
        try
        {
            policyConfig.SetDefaultEndpoint(deviceId, eRole);
            log.LogInformation("Successfully set default endpoint: {DeviceId}", deviceId);
        }
        catch (Exception ex)
        {
            log.LogError(ex, "Failed to set default endpoint: {DeviceId}", deviceId);
        }
    }

    public static void Unused1(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused2(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused3(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused4(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused5(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused6(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused7(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void Unused8(this IPolicyConfig policyConfig)
    {
        throw new NotImplementedException();
    }

    public static void GetPropertyValue(this IPolicyConfig policyConfig, [MarshalAs(UnmanagedType.LPWStr)] string wszDeviceId, ref PROPERTYKEY pkey, ref PROPVARIANT pv)
    {
        throw new NotImplementedException();
    }

    public static void SetPropertyValue(this IPolicyConfig policyConfig, [MarshalAs(UnmanagedType.LPWStr)] string wszDeviceId, ref PROPERTYKEY pkey, ref PROPVARIANT pv)
    {
        throw new NotImplementedException();
    }
}

/// <summary>
/// Each key pairs a format GUID with a property id. Keys that share an fmtid, such as the two
/// audio-endpoint keys below, differ only in pid.
/// </summary>
internal static class PropertyKeys
{
    public static PROPERTYKEY PKEY_ItemNameDisplay = new()
    {
        fmtid = new Guid("{B725F130-47EF-101A-A5F1-02608C9EEBAC}"),
        pid = 10
    };

    /// <summary>
    /// Guid.Parse accepts this hexadecimal struct layout as well as the hyphenated form used
    /// further down.
    /// </summary>
    internal static PROPERTYKEY PKEY_Device_InstancePath = new PROPERTYKEY
    {
        fmtid = Guid.Parse("{0xB3F8FA53, 0x0004, 0x438E, {0x90, 0x03, 0x51, 0xA4, 0x6E, 0x13, 0x9B, 0xFC}}"),
        pid = 2
    };

    internal static PROPERTYKEY PKEY_Device_HardwareID = new PROPERTYKEY
    {
        fmtid = Guid.Parse("{0x233164C8, 0x1B2C, 0x4C7D, {0xBC, 0x68, 0xB6, 0x71, 0x68, 0x7A, 0x25, 0x67}}"),
        pid = 1
    };

    internal static PROPERTYKEY PKEY_Device_Parent = new PROPERTYKEY
    {
        fmtid = Guid.Parse("{0x4340a6c5, 0x93fa, 0x4706, {0x97, 0x2c, 0x7b, 0x64, 0x80, 0x08, 0xa5, 0xa7}}"),
        pid = 8
    };

    internal static PROPERTYKEY PKEY_AudioEndpoint_Disable_SysFx = new PROPERTYKEY
    {
        fmtid = Guid.Parse("{1da5d803-d492-4edd-8c23-e0c0ffee7f0e}"),
        pid = 5
    };

    /// <summary>
    /// Uses the same fmtid as the SysFx key above and differs only in pid, 12 instead of 5.
    /// </summary>
    internal static PROPERTYKEY PKEY_AudioEndpoint_StableId = new PROPERTYKEY
    {
        fmtid = Guid.Parse("{1da5d803-d492-4edd-8c23-e0c0ffee7f0e}"),
        pid = 12
    };

    // Encapsulates the PKEY_FX_EffectClsid PROPERTYKEYs. All of these entries share the
    // same fmtid GUID but have different PIDs.
    static readonly Guid FxEffectClsidFmtId = Guid.Parse("{d04e05a6-594b-4fb6-a80d-01af5eed7d1d}");

    // Re-uses a Linq expression to create 12 PROPERTYKEY PFX_EffectClsid entries.
    internal static readonly PROPERTYKEY[] PKEY_FX_EffectClsids = new uint[] { 1,  2,  5,  6,  7,  11, 12, 13, 14, 15, 19, 20 }
            .Select(pid => new PROPERTYKEY
            {
                fmtid = FxEffectClsidFmtId,
                pid = pid
            })
            .ToArray();
}
