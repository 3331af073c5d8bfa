using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Datatypes;

/// <summary>
///     Represents an Obvoto Wave Link device id object.
/// </summary>
public record WaveLinkDeviceId
{
    internal static WaveLinkDeviceId New(string hardwareId, string serialKey, AudioDeviceType audioDeviceType)
    {
        // SingleOrDefault throws if more than one known definition shares the short hardware id.
        var waveLinkDeviceId = WaveDeviceIdDefinitions.WaveLinkDeviceIds.SingleOrDefault(id =>
            WaveDeviceDefinitions.GetShortHardwareIdFromHardwareId(hardwareId)
                .Equals(id.Id, StringComparison.OrdinalIgnoreCase));

        // Only known hardware input or output devices get a serial-derived id; a known definition
        // with any other device type is returned as is.
        if (waveLinkDeviceId is not null &&
            (audioDeviceType == AudioDeviceType.WaveHardwareInputDevice ||
             audioDeviceType == AudioDeviceType.WaveHardwareOutputDevice))
        {
            // Whitespace-only serial keys pass this check.
            if (string.IsNullOrEmpty(serialKey))
            {
                throw new ArgumentException("Serial key cannot be null or empty for wave hardware devices.",
                    nameof(serialKey));
            }

            var id = WaveDeviceDefinitions.GetInputIdFromSerialNumber(serialKey, hardwareId);
            // Keeps the definition's Guid but replaces Id, so devices of one model share a Guid
            // and differ only by Id.
            return new WaveLinkDeviceId { Id = id, Guid = waveLinkDeviceId.Guid };
        }

        // Unknown hardware falls back to the raw hardware id with Guid.Empty.
        return waveLinkDeviceId ?? new WaveLinkDeviceId() { Id = hardwareId, Guid = Guid.Empty };
    }

    internal static WaveLinkDeviceId Empty => new WaveLinkDeviceId() { Id = string.Empty, Guid = Guid.Empty };

    /// <summary>
    ///     Gets the Globally unique identifier for a wave link device.
    /// </summary>
    public required Guid Guid
    {
        get;
        init;
    }

    /// <summary>
    ///     Gets the long hardware id for a wave link device (as accessed via System.Device.Core)
    /// </summary>
    public required string Id
    {
        get;
        init;
    }

    public bool IsValid => !string.IsNullOrWhiteSpace(Id);
}
