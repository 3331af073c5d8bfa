using System;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// One named device setting; a record, so two with equal name and value compare equal.
/// </summary>
public sealed record RemoteChannelDeviceParameterDto
{
    public string Name { get; set; } = string.Empty;
    public double Value { get; set; }
}

/// <summary>
/// Per-mix state of a channel; volume defaults to full when the payload omits it.
/// </summary>
public class RemoteChannelMixDto
{
    public string MixId { get; set; } = string.Empty;
    public bool IsMuted { get; set; }
    public float Volume { get; set; } = 1f;
}

/// <summary>
/// For invoking (executing) a <see cref="RemoteMixerCommandType"/> on a remote Wave Link instance.
/// </summary>
public class RemoteMixerCommandDto
{
    /// <summary>
    /// The command to invoke on a remote Wave Link instance.
    /// </summary>
    public RemoteMixerCommandType CommandType { get; set; }

    /// <summary>
    /// The ID of the target (ex. Channel, Mix).
    /// </summary>
    public string? TargetId { get; set; }

    /// <summary>
    /// The name of the target (ex. Channel, Mix).
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// The icon ID.
    /// </summary>
    public Guid? IconId { get; set; }

    /// <summary>
    /// Every optional field below stays null when the command does not use it, so a receiver can
    /// tell an unset value from false or zero.
    /// </summary>
    public string? ProcessId { get; set; }
    public string? DeviceId { get; set; }

    /// <summary>
    /// The audio level between 0 and 1.
    /// </summary>
    public float? Volume { get; set; }

    /// <summary>
    /// The muted state.
    /// </summary>
    public bool? IsMuted { get; set; }

    /// <summary>
    /// The enabled state.
    /// </summary>
    public bool? Enabled { get; set; }

    /// <summary>
    /// Destination fields name where routing should go; Index gives a position for commands that
    /// place a target.
    /// </summary>
    public string? DestinationComputerName { get; set; }
    public string? DestinationChannelId { get; set; }
    public int? Index { get; set; }

    /// <summary>
    /// Source fields identify the computer and mix a routed channel comes from.
    /// </summary>
    public string? SourceComputerName { get; set; }
    public string? SourceMixId { get; set; }
    public string? RoutingPayload { get; set; }
    /// <summary>
    /// Key and value set a single parameter.
    /// </summary>
    public string? ParameterKey { get; set; }
    public double? ParameterValue { get; set; }
}
