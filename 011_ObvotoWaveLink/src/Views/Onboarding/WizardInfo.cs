/*
 * Describes the onboarding wizard for one Wave device type: its display name, its illustration
 * image URIs and the sequence of wizard page types. The constructor fills all of these once
 * through ConfigureForObvotoDevice. An unrecognised type logs an error and leaves the name, images
 * and page list empty. DeviceImage is computed from WaveDeviceType on every read, so setting that
 * property later changes only the device image, not the pages or the other images.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Views.Onboarding.Pages;

namespace Obvoto.WaveLink.Views.Onboarding;

public class WizardInfo
{
    /// <summary>
    /// Holds page types, not page instances, in the order the matching switch case appends them. It
    /// stays empty for unrecognised device types.
    /// </summary>
    public ObservableCollection<Type> WizardPages { get; } = [];
    /// <summary>
    /// Field initializers run before the constructor body, so the logger is already resolved when
    /// the default case logs.
    /// </summary>
    private readonly ILogger<WizardInfo> _log = App.Current.Services.GetRequiredService<ILogger<WizardInfo>>();

    public WizardInfo(WaveDeviceType waveDeviceType)
    {
        ConfigureForObvotoDevice(waveDeviceType);
    }

    public WaveDeviceType WaveDeviceType { get; set; }
    public string? DeviceName { get; set; }
    /// <summary>
    /// Built anew on each read from the path that ResourceHelper returns for the current
    /// WaveDeviceType. If that path is not a valid absolute URI, the Uri constructor throws.
    /// </summary>
    public Uri? DeviceImage => new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType));
    /// <summary>
    /// Each of these image URIs stays null unless its device's case sets it. Only the Wave XLR, XLR
    /// Dock and their MK.2 cases set MicrophoneConnectionImage, and only Wave Neo sets
    /// HeadsetConnectionImage2.
    /// </summary>
    public Uri? MicrophoneConnectionImage { get; set; }
    public Uri? HeadsetConnectionImage { get; set; }
    public Uri? HeadsetConnectionImage2 { get; set; }
    public Uri? MicrophonePositionImage { get; set; }


    /// <summary>
    /// WaveDeviceType is assigned before the switch, so it holds the requested type even when the
    /// default branch leaves everything else unset.
    /// </summary>
    private void ConfigureForObvotoDevice(WaveDeviceType waveDeviceType)
    {
        WaveDeviceType = waveDeviceType;
        switch (waveDeviceType)
        {
            case WaveDeviceType.Wave3:
                DeviceName = "Wave:3";
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWave3ConnectHeadphones.png");
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
                WizardPages.Add(typeof(WizardPageHardwareControlsWave3));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageGain));
                WizardPages.Add(typeof(WizardPageMonitoring));
                break;

            // Wave Neo is the only case with a second headset image and without a monitoring page,
            // giving four pages in all.
            case WaveDeviceType.WaveNeo:
                DeviceName = "Wave Neo";
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveNeoPositionMicrophone.jpg");
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveNeoConnectHeadphones.png");
                HeadsetConnectionImage2 = new Uri("ms-appx:///Assets/WizardObvotoWaveNeoConnectHeadphones2.jpg");
                WizardPages.Add(typeof(WizardPageHardwareControlsWaveNeo));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageGain));
                break;

            // Wave:1 matches Wave:3 apart from its own headset image and hardware-controls page,
            // and the two share one microphone-position image.
            case WaveDeviceType.Wave1:
                DeviceName = "Wave:1";
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWave1ConnectHeadphones.png");
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
                WizardPages.Add(typeof(WizardPageHardwareControlsWave1));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageGain));
                WizardPages.Add(typeof(WizardPageMonitoring));
                break;

            // The XLR cases open with the microphone-connection page and use one image for both
            // microphone and headset connection.
            case WaveDeviceType.WaveXLR:
                DeviceName = "Wave XLR";
                MicrophoneConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicHeadphones.png");
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicHeadphones.png");
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                WizardPages.Add(typeof(WizardPageConnectMicrophone));
                WizardPages.Add(typeof(WizardPageHardwareControlsWaveXlr));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageGain));
                WizardPages.Add(typeof(WizardPageMonitoring));
                break;

            // The dock's sequence has no hardware-controls page.
            case WaveDeviceType.WaveXLRDock:
                DeviceName = "XLR Dock";
                MicrophoneConnectionImage = new Uri("ms-appx:///Assets/ObvotoXlrDock.png");
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoXlrDock.png");
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");

                WizardPages.Add(typeof(WizardPageConnectMicrophone));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageGain));
                WizardPages.Add(typeof(WizardPageMonitoring));
                break;

            // The MK.2 cases use the auto-gain page where the others use the manual gain page.
            case WaveDeviceType.WaveXLR_MK2:
                DeviceName = "Wave XLR MK.2";
                MicrophoneConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicHeadphones.png");
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicHeadphones.png");
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                WizardPages.Add(typeof(WizardPageConnectMicrophone));
                WizardPages.Add(typeof(WizardPageHardwareControlsWaveXlrMk2));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageAutoGain));
                WizardPages.Add(typeof(WizardPageMonitoring));
                break;

            // Here the hardware-controls page comes last, after monitoring; in the cases above it
            // is first or second.
            case WaveDeviceType.XLRDock_MK2:
                DeviceName = "XLR Dock MK.2";
                MicrophoneConnectionImage = new Uri("ms-appx:///Assets/ObvotoXlrDock.png");
                HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoXlrDock.png");
                MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");

                WizardPages.Add(typeof(WizardPageConnectMicrophone));
                WizardPages.Add(typeof(WizardPageConnectHeadphones));
                WizardPages.Add(typeof(WizardPagePositionMicrophone));
                WizardPages.Add(typeof(WizardPageAutoGain));
                WizardPages.Add(typeof(WizardPageMonitoring));
                WizardPages.Add(typeof(WizardPageHardwareControlsXlrDock));
                break;

            // The name, images and pages stay unset, so a wizard built for such a type has an
            // empty page list.
            default:
                _log.LogError("Unknown WaveDeviceType.");
                break;
        }
    }
}
