using System.Text.Json.Serialization;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Additional type specific info about a property value, e.g. the options of an enum or the range of allowed values.
/// </summary>
public sealed record WebSocketValueInfo
{
    /// <summary>
    /// The value of <see cref="Type"/> for a <see cref="WebSocketValueInfo"/> representing a range.
    /// </summary>
    public const string RangeType = "range";

    /// <summary>
    /// The value of <see cref="Type"/> for a <see cref="WebSocketValueInfo"/> representing an enum.
    /// </summary>
    public const string EnumType = "enum";

    /// <summary>
    /// Sentinel for "no listed value"; it stays distinct from the enum values as long as none of
    /// them uses -1.
    /// </summary>
    public const int NoListedValue = -1;

    /// <summary>
    /// Either RangeType or EnumType; only the fields belonging to that type are filled by the
    /// factories.
    /// </summary>
    public required string Type { get; init; }

    /// <summary>
    /// See <see cref="RangeType"/>.
    /// </summary>
    public double? Min { get; init; }

    /// <summary>
    /// See <see cref="RangeType"/>.
    /// </summary>
    public double? Max { get; init; }

    /// <summary>
    /// See <see cref="RangeType"/>.
    /// </summary>
    public double? StepSize { get; init; }

    /// <summary>
    /// See <see cref="RangeType"/>.
    /// </summary>
    public string? Unit { get; init; }

    /// <summary>
    /// See <see cref="EnumType"/>.
    /// </summary>
    public IReadOnlyList<WebSocketEnumValue>? Values { get; init; }

    /// <summary>
    /// Creates an info describing a range of allowed values, e.g. 0-100%.
    /// </summary>
    public static WebSocketValueInfo Range(double? min = null, double? max = null, double? stepSize = null, string? unit = null)
        => new() { Type = RangeType, Min = min, Max = max, StepSize = stepSize, Unit = unit };

    /// <summary>
    /// Creates an info describing a list of enum like values, i.e. values that can only be one of the provided ones.
    /// </summary>
    public static WebSocketValueInfo EnumValues(params WebSocketEnumValue[] values)
        => new() { Type = EnumType, Values = values };
}
