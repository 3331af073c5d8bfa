/*
 * Keeps a persisted list of presentation-only fake Wave devices and derives every identifier,
 * name, serial and firmware version the rest of the app uses to show them. The store holds the
 * current list in one field. Add, Update and Remove each build a new list, put it in that field,
 * write it to the settings service and then raise FakeDevicesChanged. When the store is built, it
 * reads the list from settings and drops unusable entries. The static identity class turns a
 * device's Id, type, name and color into strings. The input mix model keeps mute, volume and
 * activity in memory only.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// Serialized as an element of the settings list. Id starts empty, and Load discards any entry
/// whose Id is still null or empty.
/// </summary>
public sealed record PresentationFakeDevice
{
    public string Id { get; init; } = string.Empty;
    [JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
    public WaveDeviceType WaveDeviceType { get; init; }
    public HardwareColorVariant ColorVariant { get; init; }
    public string Name { get; init; } = string.Empty;
}

/// <summary>
/// Identity for an output of a presentation-only fake device. XLR Pro fakes expose the same
/// display output topology as real XLR Pro output endpoints while remaining non-hardware proxy outputs.
/// </summary>
public sealed record PresentationFakeOutputIdentity(string EndpointId, string Name);

internal sealed class PresentationFakeDeviceStore : IPresentationFakeDeviceStore
{
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Store methods swap in a whole new list rather than changing the current one in place. A
    /// reader of FakeDevices therefore keeps one consistent list.
    /// </summary>
    private volatile IReadOnlyList<PresentationFakeDevice> _fakeDevices;

    public PresentationFakeDeviceStore(ISettingsService settingsService)
    {
        _settingsService = settingsService;
        // The list is loaded once here and is not read back from settings afterwards.
        _fakeDevices = Load();
    }

    public IReadOnlyList<PresentationFakeDevice> FakeDevices => _fakeDevices;

    public event EventHandler? FakeDevicesChanged;

    public PresentationFakeDevice Add(WaveDeviceType waveDeviceType, HardwareColorVariant colorVariant, string name)
    {
        // The "N" format gives 32 hex digits with no hyphens, so the Id can sit between the
        // dot-separated parts of endpoint ids.
        PresentationFakeDevice fakeDevice = new()
        {
            Id = Guid.NewGuid().ToString("N"),
            WaveDeviceType = waveDeviceType,
            ColorVariant = colorVariant,
            Name = name
        };

        List<PresentationFakeDevice> updated = [.. _fakeDevices, fakeDevice];
        Save(updated);
        return fakeDevice;
    }

    /// <summary>
    /// If no device has a matching Id, the list is unchanged, but it is still saved and the event
    /// still fires.
    /// </summary>
    public void Update(PresentationFakeDevice fakeDevice)
        => Save(_fakeDevices.Select(device => device.Id == fakeDevice.Id ? fakeDevice : device).ToList());

    /// <summary>
    /// Removing an unknown id also saves an unchanged list and raises the event.
    /// </summary>
    public void Remove(string id)
        => Save(_fakeDevices.Where(device => device.Id != id).ToList());

    /// <summary>
    /// The field is assigned before the event is raised, so handlers that read FakeDevices see the
    /// new list.
    /// </summary>
    private void Save(List<PresentationFakeDevice> updated)
    {
        _fakeDevices = updated;
        _settingsService.Set(AppLogicSettings.PresentationFakeDevices, updated);
        FakeDevicesChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// A missing setting gives an empty list. Null entries, entries with empty Ids and unsupported
    /// device types are filtered out.
    /// </summary>
    private List<PresentationFakeDevice> Load()
        => (_settingsService.Get<List<PresentationFakeDevice>>(AppLogicSettings.PresentationFakeDevices)
                ?? new List<PresentationFakeDevice>())
            .Where(device => device is not null
                             && !string.IsNullOrEmpty(device.Id)
                             && PresentationFakeDeviceIdentity.IsSupported(device.WaveDeviceType))
            .ToList();
}

public static class PresentationFakeDeviceIdentity
{
    public static IReadOnlyList<WaveDeviceType> SupportedDeviceTypes { get; } =
    [
        WaveDeviceType.Wave1,
        WaveDeviceType.Wave3,
        WaveDeviceType.Wave3MK2,
        WaveDeviceType.WaveNeo,
        WaveDeviceType.WaveXLR,
        WaveDeviceType.WaveXLRDock,
        WaveDeviceType.WaveXLRMk2,
        WaveDeviceType.WaveXLRMk2Dock,
        WaveDeviceType.WaveXLRPro
    ];

    public static bool IsSupported(WaveDeviceType waveDeviceType) => SupportedDeviceTypes.Contains(waveDeviceType);

    /// <summary>
    /// One row per XLR Pro output: the endpoint suffix, the display-name suffix, and the id that
    /// GetXlrProOutputEndpointId returns for it.
    /// </summary>
    private static readonly (string EndpointId, string Name, string? OutputGuid)[] XlrProOutputs =
    [
        ("headphone1", "Headphone 1", "7e4f0be5-69bd-4b12-8b6d-0fca5334293d"),
        ("headphone2", "Headphone 2", "913c9c05-82cf-484c-91ab-bb0cb652323c"),
        ("line", "Line Out", "591e2c93-8463-42f4-be4f-c3d5d800f9d8"),
        ("usb", "USB Out", "aab93e3d-4b95-4523-a473-8e8667f86c52")
    ];

    /// <summary>
    /// Every endpoint id built below starts with this prefix. IsFakeEndpointId uses an ordinal
    /// StartsWith to recognise them.
    /// </summary>
    private const string EndpointIdPrefix = "{presentation-fake-device}.";
    private const string Wave3Mk2BlackSerialPrefix = "AD0J";
    private const string Wave3Mk2WhiteSerialPrefix = "ADI7";
    private const string SerialPrefix = "PMD";

    public static bool IsFakeEndpointId(string? endpointId)
        => endpointId is not null && endpointId.StartsWith(EndpointIdPrefix, StringComparison.Ordinal);

    /// <summary>
    /// XLR Pro fakes expose four inputs. Other types expose a single input with subtype None.
    /// </summary>
    public static IReadOnlyList<XLRProSubType> GetSubTypes(PresentationFakeDevice fakeDevice)
        => fakeDevice.WaveDeviceType == WaveDeviceType.WaveXLRPro
            ? [XLRProSubType.Mic1, XLRProSubType.Mic2, XLRProSubType.LineIn, XLRProSubType.USBAux]
            : [XLRProSubType.None];

    public static IReadOnlyList<PresentationFakeOutputIdentity> GetOutputs(PresentationFakeDevice fakeDevice)
    {
        if (fakeDevice.WaveDeviceType != WaveDeviceType.WaveXLRPro)
        {
            // Example: Id "abc" and Name "Desk" give "{presentation-fake-device}.abc.output" and
            // "Desk Headphones".
            return [new PresentationFakeOutputIdentity(
                $"{EndpointIdPrefix}{fakeDevice.Id}.output",
                fakeDevice.Name + " Headphones")];
        }

        List<PresentationFakeOutputIdentity> outputs = new();
        // Example: Id "abc" and Name "Desk" with the line row give
        // "{presentation-fake-device}.abc.output.line" and "Desk Line Out".
        outputs.AddRange(XlrProOutputs.Select(output =>
            new PresentationFakeOutputIdentity(
                $"{EndpointIdPrefix}{fakeDevice.Id}.output.{output.EndpointId}",
                $"{fakeDevice.Name} {output.Name}")));
        return outputs.AsReadOnly();
    }

    /// <summary>
    /// Maps a fake XLR Pro output endpoint to the fixed id in its table row. Ids that are not fake
    /// are returned unchanged. A single-output fake ending in ".output" matches no
    /// ".output.{suffix}" row, so it is also returned unchanged.
    /// </summary>
    public static string GetXlrProOutputEndpointId(string endpointId)
    {
        if (!IsFakeEndpointId(endpointId))
        {
            return endpointId;
        }

        foreach ((string EndpointId, string _, string? OutputGuid) output in XlrProOutputs)
        {
            if (endpointId.EndsWith($".output.{output.EndpointId}", StringComparison.Ordinal))
            {
                // The null-forgiving operator is used because every table row supplies an id.
                return output.OutputGuid!;
            }
        }

        return endpointId;
    }

    /// <summary>
    /// A Wave3MK2 whose color is White takes the white prefix; any other color takes the black
    /// prefix. All other types take "PMD". Up to 8 leading Id characters follow, upper-cased.
    /// Example: Id "1a2b3c4d9f…" gives "PMD1A2B3C4D". A shorter Id is used whole.
    /// </summary>
    public static string GetSerialNumber(PresentationFakeDevice fakeDevice)
        => (fakeDevice.WaveDeviceType == WaveDeviceType.Wave3MK2
            ? fakeDevice.ColorVariant == HardwareColorVariant.White
                ? Wave3Mk2WhiteSerialPrefix
                : Wave3Mk2BlackSerialPrefix
            : SerialPrefix) + fakeDevice.Id[..Math.Min(8, fakeDevice.Id.Length)].ToUpperInvariant();

    public static string GetInputId(PresentationFakeDevice fakeDevice, XLRProSubType subType = XLRProSubType.None)
    {
        const string stereoChannelIndex = "00";
        const string stereoLocationIndex = "SD1";
        const string micChannelIndex = "02";
        const string micLocationIndex = "SD2";
        const string usbAuxChannelIndex = "04";
        const string usbAuxLocationIndex = "SD3";
        const string lineChannelIndex = "06";
        const string lineLocationIndex = "SD4";
        const string forSelectionIndex = "01";
        const string forConnectionType = "C";

        // The regular-string literal "\\\\" yields two backslash characters. Example for Mic2:
        // "PMD1A2B3C4D\\PCM_IN_01_C_02_SD2_Pro". Mic1 reuses the stereo indices but adds "_Pro".
        // Subtype None gives the same indices without "_Pro".
        return $"{GetSerialNumber(fakeDevice)}\\\\" + subType switch
        {
            XLRProSubType.Mic1 => $"PCM_IN_{forSelectionIndex}_{forConnectionType}_{stereoChannelIndex}_{stereoLocationIndex}_Pro",
            XLRProSubType.Mic2 => $"PCM_IN_{forSelectionIndex}_{forConnectionType}_{micChannelIndex}_{micLocationIndex}_Pro",
            XLRProSubType.LineIn => $"PCM_IN_{forSelectionIndex}_{forConnectionType}_{lineChannelIndex}_{lineLocationIndex}_Pro",
            XLRProSubType.USBAux => $"PCM_IN_{forSelectionIndex}_{forConnectionType}_{usbAuxChannelIndex}_{usbAuxLocationIndex}_Pro",
            _ => $"PCM_IN_{forSelectionIndex}_{forConnectionType}_{stereoChannelIndex}_{stereoLocationIndex}"
        };
    }

    /// <summary>
    /// The subtype suffix is the enum member name. Example: Mic1 gives
    /// "{presentation-fake-device}.abc.Mic1", and GetSinkEndpointId appends ".sink" to it.
    /// </summary>
    internal static string GetHardwareEndpointId(PresentationFakeDevice fakeDevice, XLRProSubType subType = XLRProSubType.None)
        => $"{EndpointIdPrefix}{fakeDevice.Id}{GetSubTypeSuffix(subType)}";

    internal static string GetSinkEndpointId(PresentationFakeDevice fakeDevice, XLRProSubType subType = XLRProSubType.None)
        => $"{EndpointIdPrefix}{fakeDevice.Id}{GetSubTypeSuffix(subType)}.sink";

    private static string GetSubTypeSuffix(XLRProSubType subType)
        => subType == XLRProSubType.None ? string.Empty : $".{subType}";

    internal static string GetInputName(PresentationFakeDevice fakeDevice, XLRProSubType subType)
        => subType == XLRProSubType.None
            ? fakeDevice.Name
            : $"{fakeDevice.Name} {GetXlrProSubTypeLabel(subType)}";

    /// <summary>
    /// The default arm answers both USBAux and None. GetInputName only calls this for subtypes
    /// other than None.
    /// </summary>
    private static string GetXlrProSubTypeLabel(XLRProSubType subType)
        => subType switch
        {
            XLRProSubType.Mic1 => "Mic 1",
            XLRProSubType.Mic2 => "Mic 2",
            XLRProSubType.LineIn => "Line In",
            _ => "USB Aux"
        };

    /// <summary>
    /// Wave1, Wave3, WaveXLR and WaveXLRDock report 1.6.0. Every other type reports 2.1.0.
    /// </summary>
    internal static System.Version GetFirmwareVersion(WaveDeviceType waveDeviceType)
        => waveDeviceType switch
        {
            WaveDeviceType.Wave1 or WaveDeviceType.Wave3 or WaveDeviceType.WaveXLR or WaveDeviceType.WaveXLRDock
                => new System.Version(1, 6, 0),
            _ => new System.Version(2, 1, 0)
        };
}

/// <summary>
/// Stands in for an input-in-mix model, keeping state in memory only.
/// </summary>
internal sealed class PresentationFakeInputMixModel : IAudioInputMixModel, IDisposable, INotifyUpdated
{
    private IAudioMixModel _audioMixModel;

    /// <summary>
    /// Takes mute, volume and activity from the initial state; nothing reaches the engine.
    /// </summary>
    public PresentationFakeInputMixModel(AudioInputMixModelInitState initState, IAudioInputModel inputModel, IAudioMixModel mixModel)
    {
        AudioInputModel = inputModel;
        _audioMixModel = mixModel;
        IsMuted = initState.IsMuted;
        Volume = initState.Volume;
        IsActive = initState.IsActive;
    }

    public IAudioInputModel AudioInputModel { get; }
    public AudioMixId AudioMixId => _audioMixModel.AudioMixId;
    public AudioInputId AudioInputId => AudioInputModel.InputId;
    public AudioInputMixId AudioInputMixId => new(AudioInputId, AudioMixId);
    /// <summary>
    /// Setting IsMuted or Volume raises no event. Only changes to activity raise Updated.
    /// </summary>
    public bool IsMuted { get; set; }
    public float Volume { get; set; }
    public bool IsActive { get; private set; }

    public event EventHandler<EventArgs>? Updated;
    /// <summary>
    /// The accessors are empty, so subscribers to PersistedStateChanged are never notified.
    /// </summary>
    event EventHandler IAudioInputMixModel.PersistedStateChanged
    {
        add { }
        remove { }
    }

    public void Activate() => SetIsActive(true);
    public void Deactivate() => SetIsActive(false);

    private void SetIsActive(bool value)
    {
        // Repeating the current state is a no-op, so Updated fires only on a real change.
        if (IsActive == value)
        {
            return;
        }

        IsActive = value;
        Updated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Disposing drops all Updated handlers. A later activity change then notifies nobody.
    /// </summary>
    public void Dispose() => Updated = null;
}
