using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32;

/// <summary>Core Audio imports and constants (MMDevAPI.dll, audioclient.h, functiondiscoverykeys_devpkey.h).</summary>
public static partial class PInvoke
{
    public static readonly HRESULT AUDCLNT_E_DEVICE_INVALIDATED = HRESULT.AUDCLNT_E_DEVICE_INVALIDATED;

    public static readonly HRESULT AUDCLNT_E_SERVICE_NOT_RUNNING = (HRESULT)unchecked((int)0x88890010);

    /// <summary>The device's description (its name without the endpoint's).</summary>
    public static readonly PROPERTYKEY PKEY_Device_DeviceDesc = new() { fmtid = new Guid(0xA45C254E, 0xDF1C, 0x4EFD, 0x80, 0x20, 0x67, 0xD1, 0x46, 0xA8, 0x50, 0xE0), pid = 2 };

    /// <summary>The name the endpoint is shown with.</summary>
    public static readonly PROPERTYKEY PKEY_Device_FriendlyName = new() { fmtid = new Guid(0xA45C254E, 0xDF1C, 0x4EFD, 0x80, 0x20, 0x67, 0xD1, 0x46, 0xA8, 0x50, 0xE0), pid = 14 };

    /// <summary>The id of the physical device the endpoint belongs to.</summary>
    public static readonly PROPERTYKEY PKEY_Device_ContainerId = new() { fmtid = new Guid(0x8C7ED206, 0x3F8A, 0x4827, 0xB3, 0xAB, 0xAE, 0x9E, 0x1F, 0xAE, 0xFC, 0x6C), pid = 2 };

    [DllImport("MMDevAPI.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows8.0")]
    public static extern unsafe HRESULT ActivateAudioInterfaceAsync(PCWSTR deviceInterfacePath, Guid* riid, [Optional] PROPVARIANT* activationParams, IActivateAudioInterfaceCompletionHandler completionHandler, out IActivateAudioInterfaceAsyncOperation activationOperation);

    /// <summary>Starts activating interface riid of the audio device deviceInterfacePath; completionHandler is called with the result.</summary>
    public static unsafe HRESULT ActivateAudioInterfaceAsync(string deviceInterfacePath, ref Guid riid, [Optional] PROPVARIANT activationParams, IActivateAudioInterfaceCompletionHandler completionHandler, out IActivateAudioInterfaceAsyncOperation activationOperation)
    {
        fixed (Guid* riidLocal = &riid)
        {
            fixed (char* deviceInterfacePathLocal = deviceInterfacePath)
            {
                return ActivateAudioInterfaceAsync(deviceInterfacePathLocal, riidLocal, &activationParams, completionHandler, out activationOperation);
            }
        }
    }
}
