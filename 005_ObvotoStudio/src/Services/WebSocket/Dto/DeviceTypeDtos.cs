/*
 * Describes devices and their capabilities for the other messages: a device summary, property
 * descriptors with optional value constraints, enum choices, action descriptors and resettable
 * categories. Descriptors link to categories only through optional CategoryId strings.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class DeviceDto
{
    public required string DeviceId { get; set; }
    public required string DeviceClass { get; set; }
    public required string DeviceType { get; set; }
    public required string Name { get; set; }
    public required string Status { get; set; }
}

internal class PropertyDescriptorDto
{
    public required string PropertyId { get; set; }
    public required string Name { get; set; }
    public required string DataType { get; set; }
    public required JsonNode Value { get; set; }
    /// <summary>
    /// Optional constraints. Type is required, while range, step, unit and enum list are each
    /// optional.
    /// </summary>
    public ValueInfoDto? ValueInfo { get; set; }
    public required bool ReadOnly { get; set; }
    public string? CategoryId { get; set; }
    /// <summary>
    /// CanReset appears on both properties and categories, matching the resetProperty and
    /// resetCategory requests.
    /// </summary>
    public required bool CanReset { get; set; }
}

internal class ValueInfoDto
{
    public required string Type { get; set; }
    public double? Min { get; set; }
    public double? Max { get; set; }
    public double? StepSize { get; set; }
    public string? Unit { get; set; }
    public IReadOnlyList<EnumValueDto>? Values { get; set; }
}

internal class EnumValueDto
{
    /// <summary>
    /// Enum values are JSON nodes, so choices need not be strings; DisplayName is the label.
    /// </summary>
    public required JsonNode Value { get; set; }
    public required string DisplayName { get; set; }
}

internal class ActionDescriptorDto
{
    public required string ActionId { get; set; }
    public required string Name { get; set; }
    /// <summary>
    /// A plain string, not a structured descriptor.
    /// </summary>
    public string? ParamsInfo { get; set; }
    public string? CategoryId { get; set; }
    public required bool IsEnabled { get; set; }
}

internal class CategoryDto
{
    public required string CategoryId { get; set; }
    public required string Name { get; set; }
    public required bool CanReset { get; set; }
}
