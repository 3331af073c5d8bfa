/*
 * Describes the onboarding wizard for one device type: its display name, the images and videos
 * shown on each step, and the ordered page keys the wizard walks through. The constructor stores
 * the color variant and then fills everything from one switch on the device type, so every asset
 * except DeviceImage is fixed at construction. InsertFirmwareUpdatePageIfRequired can later put a
 * firmware-update page in front of the list once a device view model is available.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.DependencyInjection;
using Windows.Media.Core;
using Windows.Media.Playback;

namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

/// <summary>
/// Each device type fills only the assets its pages use; the other nullable properties stay null,
/// so consumers must handle null.
/// </summary>
public class WizardDeviceConfiguration : IWizardDeviceInfo
{
    /// <summary>
    /// Resolved from the application's service provider when the field initializer runs, which is
    /// before the constructor body, so App.Current.Services must already be set up when an instance
    /// is created; it only reports an unrecognized device type.
    /// </summary>
    private readonly ILogger<WizardDeviceConfiguration> _log = App.Current.Services.GetRequiredService<ILogger<WizardDeviceConfiguration>>();

    /// <summary>
    /// The order of this collection is the order of the wizard pages, and because it is observable,
    /// the later firmware-page insert raises a change for bound views.
    /// </summary>
    public ObservableCollection<WizardPageKey> WizardPages { get; } = [];

    /// <summary>
    /// HardwareColorVariant must be assigned before ConfigureForObvotoDevice runs, because the
    /// VOXARA branch picks its white or black assets from it.
    /// </summary>
    public WizardDeviceConfiguration(WaveDeviceType waveDeviceType, HardwareColorVariant hardwareColorVariant = HardwareColorVariant.Black)
    {
        HardwareColorVariant = hardwareColorVariant;
        ConfigureForObvotoDevice(waveDeviceType);
    }

    /// <summary>
    /// Set by ConfigureForObvotoDevice. The setter is public, but a later change only affects
    /// DeviceImage; the name, media and pages keep the values chosen for the original type.
    /// </summary>
    public WaveDeviceType WaveDeviceType { get; set; }

    public HardwareColorVariant HardwareColorVariant { get; set; }

    public string? DeviceName { get; set; }

    /// <summary>
    /// Computed on every read as a new Uri from the current device type and color variant with the
    /// default hardware type, so unlike the other assets it follows later changes to either
    /// property.
    /// </summary>
    public Uri DeviceImage => new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType, new(HardwareColorVariant, HardwareType.Default)));

    public Uri? DeviceImageBack { get; set; }

    public Uri? MicrophoneConnectionImage { get; set; }

    /// <summary>
    /// The media sources are created once in the constructor, and the same instance is returned on
    /// every read.
    /// </summary>
    public IMediaPlaybackSource? MicrophoneConnectionVideo { get; set; }

    public Uri? HeadsetConnectionImage { get; set; }

    public IMediaPlaybackSource? HeadsetConnectionVideo { get; set; }

    public IMediaPlaybackSource? MuteDeviceVideo { get; set; }

    public Uri? MuteDeviceImage { get; set; }

    public IMediaPlaybackSource? MultifunctionalDialVideo { get; set; }

    public Uri? MicrophonePositionImage { get; set; }

    /// <summary>
    /// Adds a FirmwareUpdate page at the front when the device reports an available update, so the
    /// update comes before every other step.
    /// </summary>
    public void InsertFirmwareUpdatePageIfRequired(ObvotoDeviceViewModel obvotoDeviceViewModel)
    {
        if (!obvotoDeviceViewModel.FirmwareUpdates.IsUpdateAvailable)
        {
            return;
        }

        // The duplicate guard checks only index 0, where this method puts the page, and the Count
        // check keeps an empty list from the unknown-type branch from throwing. Example: pages
        // [ConnectMicrophone, ConnectHeadphones] with an update become [FirmwareUpdate,
        // ConnectMicrophone, ConnectHeadphones]; a second call changes nothing.
        if (WizardPages.Count > 0 && WizardPages[0] == WizardPageKey.FirmwareUpdate)
        {
            return;
        }

        WizardPages.Insert(0, WizardPageKey.FirmwareUpdate);
    }

    /// <summary>
    /// Runs once, from the constructor. Each case appends to WizardPages rather than replacing it,
    /// so a second call would add the pages again.
    /// </summary>
    private void ConfigureForObvotoDevice(WaveDeviceType waveDeviceType)
    {
        // Assigned before the switch so that DeviceImage reflects the requested type even when the
        // default branch is taken.
        WaveDeviceType = waveDeviceType;
        // WaveDeviceType.Wave3MK2, WaveXLRMk2, WaveXLRMk2Dock and WaveXLRPro list AutoGain where
        // the other cases list Gain; the cases otherwise differ in page order and in which assets
        // they set.
        switch (waveDeviceType)
        {
            // MuteDeviceVideo and MultifunctionalDialVideo are set only here and in the Wave3MK2
            // case, and both of these cases list HardwareControlsWave3 first.
            case WaveDeviceType.Wave3:
                DeviceName = "Wave:3";
                HeadsetConnectionImage = new("ms-appx:///Assets/ObvotoWave13Back.png");
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave3ConnectHeadphones.mp4"));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
                MuteDeviceVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave3MuteDevice.mp4"));
                MultifunctionalDialVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave3MultifunctionalDial.mp4"));
                WizardPages.Add(WizardPageKey.HardwareControlsWave3);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.Gain);
                WizardPages.Add(WizardPageKey.Monitoring);
                break;
            // This case adds no Monitoring page and sets no mute or dial media.
            case WaveDeviceType.WaveNeo:
                DeviceName = "Wave Neo";
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoWaveNeoPositionMicrophone.jpg");
                HeadsetConnectionImage = new("ms-appx:///Assets/WizardObvotoWaveNeoConnectHeadphones.png");
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWaveNeoConnectHeadphones.mp4"));
                WizardPages.Add(WizardPageKey.HardwareControlsWaveNeo);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.Gain);
                break;
            case WaveDeviceType.Wave1:
                DeviceName = "Wave:1";
                HeadsetConnectionImage = new("ms-appx:///Assets/ObvotoWave13Back.png");
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave1ConnectHeadphones.mp4"));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
                WizardPages.Add(WizardPageKey.HardwareControlsWave1);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.Gain);
                WizardPages.Add(WizardPageKey.Monitoring);
                break;
            // Like the dock and Mk2 XLR cases, this one opens with ConnectMicrophone and sets
            // MicrophoneConnectionImage; WaveXLRPro does neither.
            case WaveDeviceType.WaveXLR:
                DeviceName = "Wave XLR";
                MicrophoneConnectionImage = new("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicrophone.png");
                HeadsetConnectionImage = new("ms-appx:///Assets/ObvotoWaveXlrBack.png");
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWaveXlrConnectHeadphones.mp4"));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                MicrophoneConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicrophone.mp4"));
                WizardPages.Add(WizardPageKey.ConnectMicrophone);
                WizardPages.Add(WizardPageKey.HardwareControlsWaveXlr);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.Gain);
                WizardPages.Add(WizardPageKey.Monitoring);
                break;
            // Both dock cases take their two connection images from ResourceHelper's device image
            // path rather than a dedicated asset, and they put HardwareControlsXlrDock last
            // instead of first.
            case WaveDeviceType.WaveXLRDock:
                DeviceName = "XLR Dock";
                MicrophoneConnectionImage = new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.WaveXLRDock));
                HeadsetConnectionImage = new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.WaveXLRDock));
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoXlrDockConnectHeadphones.mp4"));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                MicrophoneConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoXlrDockConnectMicrophone.mp4"));
                WizardPages.Add(WizardPageKey.ConnectMicrophone);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.Gain);
                WizardPages.Add(WizardPageKey.Monitoring);
                WizardPages.Add(WizardPageKey.HardwareControlsXlrDock);
                break;
            case WaveDeviceType.Wave3MK2:
                DeviceName = "Wave:3 MK.2";
                HeadsetConnectionImage = new("ms-appx:///Assets/ObvotoWave13Back.png");
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave3Mk2ConnectHeadphones.mp4"));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
                MuteDeviceVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave3Mk2MuteDevice.mp4"));
                MultifunctionalDialVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWave3Mk2MultifunctionalDial.mp4"));
                WizardPages.Add(WizardPageKey.HardwareControlsWave3);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.AutoGain);
                WizardPages.Add(WizardPageKey.Monitoring);
                break;
            case WaveDeviceType.WaveXLRMk2:
                DeviceName = "Wave XLR MK.2";
                MicrophoneConnectionImage = new("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicrophone.png");
                HeadsetConnectionImage = new("ms-appx:///Assets/ObvotoWaveXlrBack.png");
                HeadsetConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWaveXlrMk2ConnectHeadphones.mp4"));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                MicrophoneConnectionVideo = MediaSource.CreateFromUri(new("ms-appx:///Assets/WizardObvotoWaveXlrMk2ConnectMicrophone.mp4"));
                WizardPages.Add(WizardPageKey.ConnectMicrophone);
                WizardPages.Add(WizardPageKey.HardwareControlsWaveXlrMk2);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.AutoGain);
                WizardPages.Add(WizardPageKey.Monitoring);
                break;
            // Unlike the first dock case, this one sets no headphone or microphone video, so both
            // video properties stay null.
            case WaveDeviceType.WaveXLRMk2Dock:
                DeviceName = "XLR Dock MK.2";
                MicrophoneConnectionImage = new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.WaveXLRMk2Dock));
                HeadsetConnectionImage = new(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.WaveXLRMk2Dock));
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                WizardPages.Add(WizardPageKey.ConnectMicrophone);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.AutoGain);
                WizardPages.Add(WizardPageKey.Monitoring);
                WizardPages.Add(WizardPageKey.HardwareControlsXlrDock);
                break;
            // Only one page and no media: every asset property except DeviceImage stays null.
            case WaveDeviceType.WaveGo:
                DeviceName = "Wave Go";
                WizardPages.Add(WizardPageKey.WaveGoMobileApp);
                break;
            // The only case that sets DeviceImageBack. It sets no headset connection image and
            // uses its own headphone and monitoring page keys, placed after AutoGain.
            case WaveDeviceType.WaveXLRPro:
                DeviceName = "Wave XLR Pro";
                DeviceImageBack = new("ms-appx:///Assets/ObvotoWaveXlrProBack.png");
                MicrophonePositionImage = new("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
                WizardPages.Add(WizardPageKey.HardwareControlsWaveXlrPro);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.AutoGain);
                WizardPages.Add(WizardPageKey.ConnectHeadphonesXLRPro);
                WizardPages.Add(WizardPageKey.VoiceMonitoringXLRPro);
                break;
            // Each asset comes in a white and a black form; any variant other than White,
            // including the default Black, gets the black file.
            case WaveDeviceType.ElmetecVoxara:
                DeviceName = "VOXARA";
                HeadsetConnectionImage = HardwareColorVariant == HardwareColorVariant.White ? new("ms-appx:///Assets/ElmetecVoxaraWhiteBack.png") : new("ms-appx:///Assets/ElmetecVoxaraBlackBack.png");
                MicrophonePositionImage = HardwareColorVariant == HardwareColorVariant.White ? new("ms-appx:///Assets/WizardElmetecVoxaraWhitePositionMicrophone.png") : new("ms-appx:///Assets/WizardElmetecVoxaraBlackPositionMicrophone.png");
                MuteDeviceImage = HardwareColorVariant == HardwareColorVariant.White ? new("ms-appx:///Assets/WizardElmetecVoxaraWhiteMuteDevice.png") : new("ms-appx:///Assets/WizardElmetecVoxaraBlackMuteDevice.png");
                WizardPages.Add(WizardPageKey.HardwareControlsVoxara);
                WizardPages.Add(WizardPageKey.ConnectHeadphones);
                WizardPages.Add(WizardPageKey.PositionMicrophone);
                WizardPages.Add(WizardPageKey.Gain);
                WizardPages.Add(WizardPageKey.Monitoring);
                WizardPages.Add(WizardPageKey.ElmetecVoxaraLighting);
                break;
            // An unrecognized type is only logged: DeviceName stays null, no pages are added and
            // every nullable asset stays null, though DeviceImage is still computed from the
            // stored type.
            default:
                _log.LogError("Unknown WaveDeviceType.");
                break;
        }
    }
}
