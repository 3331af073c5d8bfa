/*
 * Supplies System.Text.Json metadata and a direct-write path for RemoteMixerSnapshot and
 * RemoteProcessDto within the RemoteMixerSerializerContext partial class.
 * RemoteMixerSnapshotPropInit describes the snapshot's seven properties, with getters and setters
 * as delegates and with declared nullability. RemoteMixerSnapshotSerializeHandler writes a
 * snapshot straight to a Utf8JsonWriter and passes each nested list or DTO to the handler for its
 * type. The RemoteProcessDto property caches the type info resolved through the context's Options.
 * Create_RemoteProcessDto builds that info unless a converter registered on the options at runtime
 * takes over the type.
 */
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;

internal partial class RemoteMixerSerializerContext : JsonSerializerContext
{
    /// <summary>
    /// Builds one JsonPropertyInfo per RemoteMixerSnapshot property, in a fixed order that sets the
    /// index of each entry in the returned array.
    /// </summary>
    private static JsonPropertyInfo[] RemoteMixerSnapshotPropInit(JsonSerializerOptions options)
    {
        // The size must match the seven entries filled below; an eighth entry would throw
        // IndexOutOfRangeException.
        var properties = new JsonPropertyInfo[7];

        // A null IgnoreCondition, NumberHandling and JsonPropertyName leave those choices to the
        // options, so the JSON name comes from PropertyName after any naming policy.
        // AttributeProviderFactory finds the property by reflection only when its attributes are
        // asked for.
        var info0 = new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).ComputerName,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).ComputerName = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ComputerName",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("ComputerName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[0] = JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
        // Marking get and set as non-nullable lets the serializer reject a null ComputerName when
        // the options respect nullable annotations; otherwise the flags have no effect.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<RemoteMixDto>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).Mixes,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).Mixes = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Mixes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("Mixes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<RemoteMixDto>), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<RemoteMixDto>?>(options, info1);
        // Mixes gets the same non-nullable marking as ComputerName.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<RemoteChannelDto>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).Channels,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).Channels = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Channels",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("Channels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<RemoteChannelDto>), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<RemoteChannelDto>?>(options, info2);
        // Channels is the last property marked non-nullable; the four after it keep the default
        // and accept null.
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        var info3 = new JsonPropertyInfoValues<RemoteAudioDeviceDto?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).MonitoringDevice,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).MonitoringDevice = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MonitoringDevice",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("MonitoringDevice", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(RemoteAudioDeviceDto), global::System.Array.Empty<global::System.Type>(), null),
        };

        // IsGetNullable and IsSetNullable stay at their defaults here, so a null MonitoringDevice
        // is allowed on read and write.
        properties[3] = JsonMetadataServices.CreatePropertyInfo<RemoteAudioDeviceDto?>(options, info3);

        var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<RemoteAudioDeviceDto>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).AvailableOutputDevices,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).AvailableOutputDevices = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AvailableOutputDevices",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("AvailableOutputDevices", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<RemoteAudioDeviceDto>), global::System.Array.Empty<global::System.Type>(), null),
        };

        // AvailableOutputDevices is nullable, so a missing or null list passes the annotation
        // checks.
        properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<RemoteAudioDeviceDto>?>(options, info4);

        var info5 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<RemoteWaveCastPeerMixDto>?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).WaveCastPeerMixes,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).WaveCastPeerMixes = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "WaveCastPeerMixes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("WaveCastPeerMixes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<RemoteWaveCastPeerMixDto>), global::System.Array.Empty<global::System.Type>(), null),
        };

        // WaveCastPeerMixes is nullable as well.
        properties[5] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<RemoteWaveCastPeerMixDto>?>(options, info5);

        var info6 = new JsonPropertyInfoValues<RemoteMixerCapabilitiesDto?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RemoteMixerSnapshot),
            Converter = null,
            Getter = static obj => ((RemoteMixerSnapshot)obj).Capabilities,
            Setter = static (obj, value) => ((RemoteMixerSnapshot)obj).Capabilities = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Capabilities",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(RemoteMixerSnapshot).GetProperty("Capabilities", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(RemoteMixerCapabilitiesDto), global::System.Array.Empty<global::System.Type>(), null),
        };

        // Capabilities fills the last slot, index 6, which completes the array.
        properties[6] = JsonMetadataServices.CreatePropertyInfo<RemoteMixerCapabilitiesDto?>(options, info6);

        return properties;
    }

    /// <summary>
    /// Writes a snapshot without the metadata path. The order of the blocks below is the order of
    /// the properties in the output JSON.
    /// </summary>
    private void RemoteMixerSnapshotSerializeHandler(Utf8JsonWriter writer, RemoteMixerSnapshot? value)
    {
        // A null snapshot becomes the JSON literal null and not an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // Every property below is written only when it is non-null and is left out entirely
        // otherwise. A snapshot holding only a ComputerName therefore yields an object with a
        // single member, with no null entries for the lists.
        string? valueComputerName = value.ComputerName;
        if (valueComputerName != null)
        {
            // WriteString writes the name and the string value in one call, since the value needs
            // no nested handler.
            writer.WriteString(PropName_computerName, valueComputerName);
        }

        var valueMixes = value.Mixes;
        if (valueMixes != null)
        {
            // The name goes first; the list handler then writes the array value that belongs to
            // it.
            writer.WritePropertyName(PropName_mixes);
            // An empty list is non-null, so it still appears, written as an empty array.
            ListRemoteMixDtoSerializeHandler(writer, valueMixes);
        }

        var valueChannels = value.Channels;
        if (valueChannels != null)
        {
            writer.WritePropertyName(PropName_channels);
            // Channels goes through the channel-list handler, the same way Mixes goes through the
            // mix-list handler.
            ListRemoteChannelDtoSerializeHandler(writer, valueChannels);
        }

        var valueMonitoringDevice = value.MonitoringDevice;
        if (valueMonitoringDevice != null)
        {
            writer.WritePropertyName(PropName_monitoringDevice);
            // A single device DTO is written as a nested object through the device handler.
            RemoteAudioDeviceDtoSerializeHandler(writer, valueMonitoringDevice);
        }

        var valueAvailableOutputDevices = value.AvailableOutputDevices;
        if (valueAvailableOutputDevices != null)
        {
            writer.WritePropertyName(PropName_availableOutputDevices);
            // This reuses the element type RemoteAudioDeviceDto of MonitoringDevice, but through
            // the list handler.
            ListRemoteAudioDeviceDtoSerializeHandler(writer, valueAvailableOutputDevices);
        }

        var valueWaveCastPeerMixes = value.WaveCastPeerMixes;
        if (valueWaveCastPeerMixes != null)
        {
            writer.WritePropertyName(PropName_waveCastPeerMixes);
            // Peer mixes have their own list handler, separate from the one for Mixes.
            ListRemoteWaveCastPeerMixDtoSerializeHandler(writer, valueWaveCastPeerMixes);
        }

        var valueCapabilities = value.Capabilities;
        if (valueCapabilities != null)
        {
            writer.WritePropertyName(PropName_capabilities);
            // Capabilities is written last, just before the object is closed.
            RemoteMixerCapabilitiesDtoSerializeHandler(writer, valueCapabilities);
        }

        // This closes the object opened at WriteStartObject, so every path that passed the null
        // check ends with balanced braces.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Exposes RemoteProcessDto metadata for callers that pass a JsonTypeInfo to the serializer.
    /// </summary>
    public JsonTypeInfo<RemoteProcessDto> RemoteProcessDto
    {
        // The first access resolves the info through Options and stores it in the backing field,
        // and later accesses return the stored instance. The cast assumes Options returns the
        // typed info for this type.
        get => _RemoteProcessDto ??= (JsonTypeInfo<RemoteProcessDto>)Options.GetTypeInfo(typeof(RemoteProcessDto))!;
    }

    /// <summary>
    /// Produces the metadata for RemoteProcessDto under the given options.
    /// </summary>
    private JsonTypeInfo<RemoteProcessDto> Create_RemoteProcessDto(JsonSerializerOptions options)
    {
        // If the options carry a converter for RemoteProcessDto that was added at runtime, this
        // returns info built around it, and the object metadata below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<RemoteProcessDto>(options, out JsonTypeInfo<RemoteProcessDto> jsonTypeInfo))
        {
            // The object is created with its parameterless constructor. Its properties are
            // described lazily by RemoteProcessDtoPropInit, which runs only when property metadata
            // is first needed.
            var objectInfo = new JsonObjectInfoValues<RemoteProcessDto>
            {
                ObjectCreator = static () => new RemoteProcessDto(),
                PropertyMetadataInitializer = _ => RemoteProcessDtoPropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(RemoteProcessDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RemoteProcessDto>(options, objectInfo);
            // A null NumberHandling makes this type follow the number handling set on the options.
            jsonTypeInfo.NumberHandling = null;
        }

        // Both branches record this context as the resolver that produced the info, including the
        // runtime-converter branch.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
