/*
 * Supplies System.Text.Json source-generated metadata and write logic for five WebSocket response
 * DTOs, each built around one required array (GetOutputDevicesResponse also carries an optional
 * MainOutput). The Create_ methods first let a runtime custom converter from the options supply
 * the type info. Otherwise they assemble object metadata from three static pieces: a property
 * table, a constructor-parameter table and a fast-path serialize handler. On read, the array value
 * is collected into an argument slot and placed through an object initializer. On write, each
 * non-null property is emitted under a PropName_ field and handed to a per-element-type array
 * handler such as MixConfigArraySerializeHandler.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Schema;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

internal partial class DtoSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns the property table for GetMixesResponse, in which Mixes is the only member the
    /// serializer reads or writes through metadata.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetMixesResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Length 1 covers the single Mixes entry. On read, the library pairs it by name with the
        // Mixes parameter from GetMixesResponseCtorParamInit.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
        // The generic argument fixes the declared type as MixConfig[]. Converter null means the
        // converter for that array type is resolved from the options. The Getter and Setter cast
        // the untyped object to GetMixesResponse, so they work only on instances of that type.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.MixConfig[]>
        {
            // AttributeProviderFactory below runs reflection only when attribute data is asked
            // for. It matches a public or non-public instance property named Mixes of type
            // MixConfig[] that takes no index parameters.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse),
            Converter = null,
            Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse)obj).Mixes,
            Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse)obj).Mixes = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Mixes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse).GetProperty("Mixes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.MixConfig[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        // CreatePropertyInfo ties these values to the given options; the flags after it are then
        // set on the created info, not on info0.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.MixConfig[]>(options, info0);
        // A required property makes deserialization throw a JsonException when it is missing. For
        // example, the input {} fails for GetMixesResponse instead of leaving Mixes unset.
        properties[0].IsRequired = true;
        // These two flags declare Mixes non-nullable for reading and writing. They take effect
        // when the options respect nullable annotations, in which case a null Mixes is rejected.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Fast-path writer that emits GetMixesResponse straight to the Utf8JsonWriter without going
    /// through the property table above.
    /// </summary>
    private void GetMixesResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.GetMixesResponse? value)
    {
        // A null response becomes the JSON literal null, not an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // The property pattern skips a null Mixes entirely, writing neither the name nor a null. A
        // response with Mixes null gives {}, while an empty array gives the name followed by [].
        if (value.Mixes is { } value_Mixes)
        {
            // The name comes from the PropName_mixes field, not from the PropertyName string in
            // the metadata.
            writer.WritePropertyName(PropName_mixes);
            // MixConfigArraySerializeHandler writes the whole array value. It has to finish
            // exactly at the array's end so the following WriteEndObject closes this object.
            MixConfigArraySerializeHandler(writer, value_Mixes);
        }

        // Pairs with WriteStartObject above; dropping either one leaves unbalanced JSON that the
        // writer's structural validation can reject.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes the one value the deserializer collects before creating the object.
    /// IsMemberInitializer true means it feeds an object initializer rather than a real constructor
    /// argument, and Position 0 is the slot the creator reads as args[0].
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetMixesResponseCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            // Must equal the property name Mixes so the read value binds to this slot. IsNullable
            // false marks null as not accepted when nullable annotations are enforced.
            Name = "Mixes",
            ParameterType = typeof(global::Obvoto.WaveLink.MixConfig[]),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
    };
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
#pragma warning disable CA1062 // Validate arguments of public methods
    public JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse> GetOutputDevicesResponse => _GetOutputDevicesResponse ??= (JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse));
#pragma warning restore CA1062 // Validate arguments of public methods

    /// <summary>
    /// Builds the type info for GetOutputDevicesResponse from the given options. Either branch ends
    /// with OriginatingResolver pointing at this context.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse> Create_GetOutputDevicesResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When the options hold a custom converter for this type,
        // TryGetTypeInfoForRuntimeCustomConverter returns metadata built on it. The whole block,
        // including the fast-path handler, is then skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse>
            {
                // With no parameterless creator, deserialization always takes the parameterized
                // route: values are gathered into args first, then the object is created once.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse()
                {
                    // args[0] is the OutputDevices value cast back to its array type. MainOutput
                    // is not a parameter, so it is assigned through its Setter after the object
                    // exists.
                    OutputDevices = ((global::Obvoto.WaveLink.OutputDeviceConfig[])args[0])
                },
                PropertyMetadataInitializer = _ => GetOutputDevicesResponsePropInit(options),
                ConstructorParameterMetadataInitializer = GetOutputDevicesResponseCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = GetOutputDevicesResponseSerializeHandler,
            };
            // CreateObjectInfo combines these values with the options; the property and parameter
            // initializers are invoked by the library when it needs them.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Null leaves number handling to whatever the options specify.
            jsonTypeInfo.NumberHandling = null;

        }
        // Set on both the converter path and the built path, so the returned info always records
        // this context as its resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Two-entry table with MainOutput at index 0 and OutputDevices at index 1. Only index 1 gets
    /// the required and non-null flags.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetOutputDevicesResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
        // MainOutput uses the converter for its own type from the options, with the same lazy
        // reflection lookup for attributes as the array properties.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.MainOutput>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse),
            Converter = null,
            Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse)obj).MainOutput,
            Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse)obj).MainOutput = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MainOutput",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse).GetProperty("MainOutput", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.MainOutput), global::System.Array.Empty<global::System.Type>(), null),
        };
        // No IsRequired follows, so JSON without MainOutput is accepted and the property keeps
        // whatever value the new object had.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.MainOutput>(options, info0);
        // OutputDevices is the member bound through args[0] in the creator lambda.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.OutputDeviceConfig[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse),
            Converter = null,
            Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse)obj).OutputDevices,
            Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse)obj).OutputDevices = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "OutputDevices",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse).GetProperty("OutputDevices", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.OutputDeviceConfig[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.OutputDeviceConfig[]>(options, info1);
        // Only OutputDevices is required. JSON holding just MainOutput throws a JsonException,
        // while JSON holding just OutputDevices deserializes with MainOutput untouched.
        properties[1].IsRequired = true;
        // Non-null declarations apply to OutputDevices alone; MainOutput keeps the library
        // defaults.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Fast-path writer for GetOutputDevicesResponse. It emits MainOutput before OutputDevices, the
    /// same order as the property table.
    /// </summary>
    private void GetOutputDevicesResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.GetOutputDevicesResponse? value)
    {

        // A null response is written as JSON null.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // A null MainOutput is omitted. With MainOutput null and two OutputDevices, the object
        // holds only the output-devices name and a two-element array.
        if (value.MainOutput is { } value_MainOutput)
        {
            writer.WritePropertyName(PropName_mainOutput);
            // MainOutputSerializeHandler writes the nested value directly after its name.
            MainOutputSerializeHandler(writer, value_MainOutput);
        }

        // OutputDevices is required on read but still omitted here when null, so such an instance
        // writes an object without that name.
        if (value.OutputDevices is { } value_OutputDevices)
        {
            writer.WritePropertyName(PropName_outputDevices);
            // OutputDeviceConfigArraySerializeHandler writes the complete array in place.
            OutputDeviceConfigArraySerializeHandler(writer, value_OutputDevices);
        }

        // Closes the object opened above regardless of how many properties were written.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Lists only OutputDevices. MainOutput is handled as an ordinary settable property rather than
    /// a collected argument.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetOutputDevicesResponseCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            // Matches the OutputDevices property by name so the value read for it lands in
            // args[0].
            Name = "OutputDevices",
            ParameterType = typeof(global::Obvoto.WaveLink.OutputDeviceConfig[]),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
    };
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
#pragma warning disable CA1062 // Validate arguments of public methods
    public JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse> GetRemoteMixersResponse => _GetRemoteMixersResponse ??= (JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse));
#pragma warning restore CA1062 // Validate arguments of public methods

    /// <summary>
    /// Same construction for GetRemoteMixersResponse: a runtime custom converter's metadata wins,
    /// otherwise object metadata is built with the parameterized creator and fast-path handler.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse> Create_GetRemoteMixersResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse()
                {
                    // args[0] carries the RemoteMixers value, the only parameter declared in
                    // GetRemoteMixersResponseCtorParamInit.
                    RemoteMixers = ((global::Obvoto.WaveLink.RemoteMixerConfig[])args[0])
                },
                PropertyMetadataInitializer = _ => GetRemoteMixersResponsePropInit(options),
                ConstructorParameterMetadataInitializer = GetRemoteMixersResponseCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = GetRemoteMixersResponseSerializeHandler,
            };
            // The initializers named in objectInfo are captured here and invoked when the library
            // builds the members.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;

        }
        // Marks this context as the resolver on both branches.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// One-entry property table for GetRemoteMixersResponse.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetRemoteMixersResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
        // Typed as RemoteMixerConfig[]; the reflection lookup below matches that exact property
        // type.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.RemoteMixerConfig[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse),
            Converter = null,
            Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse)obj).RemoteMixers,
            Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse)obj).RemoteMixers = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "RemoteMixers",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse).GetProperty("RemoteMixers", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.RemoteMixerConfig[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.RemoteMixerConfig[]>(options, info0);
        // Missing RemoteMixers throws a JsonException. For example, {} fails, while an empty array
        // deserializes to an empty RemoteMixers.
        properties[0].IsRequired = true;
        // Non-null for both directions, enforced when the options respect nullable annotations.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Fast-path writer for GetRemoteMixersResponse, following the same null and skip rules as the
    /// other handlers.
    /// </summary>
    private void GetRemoteMixersResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.GetRemoteMixersResponse? value)
    {

        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // A null RemoteMixers is skipped, so the output is {} in that case.
        if (value.RemoteMixers is { } value_RemoteMixers)
        {
            writer.WritePropertyName(PropName_remoteMixers);
            // RemoteMixerConfigArraySerializeHandler writes the whole array after the
            // PropName_remoteMixers name.
            RemoteMixerConfigArraySerializeHandler(writer, value_RemoteMixers);
        }

        writer.WriteEndObject();
    }

    /// <summary>
    /// Single collected value for GetRemoteMixersResponse, read by the creator as args[0].
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetRemoteMixersResponseCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            // Name ties this slot to the RemoteMixers property when binding read values.
            Name = "RemoteMixers",
            ParameterType = typeof(global::Obvoto.WaveLink.RemoteMixerConfig[]),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
    };
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
#pragma warning disable CA1062 // Validate arguments of public methods
    public JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse> GetSoundCategoriesResponse => _GetSoundCategoriesResponse ??= (JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse));
#pragma warning restore CA1062 // Validate arguments of public methods

    /// <summary>
    /// Type info for GetSoundCategoriesResponse: a runtime custom converter is used if the options
    /// register one, otherwise object metadata is built.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse> Create_GetSoundCategoriesResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse()
                {
                    // The collected Categories value is cast back to SoundCategory[] and set
                    // through the initializer.
                    Categories = ((global::Obvoto.WaveLink.SoundCategory[])args[0])
                },
                PropertyMetadataInitializer = _ => GetSoundCategoriesResponsePropInit(options),
                ConstructorParameterMetadataInitializer = GetSoundCategoriesResponseCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = GetSoundCategoriesResponseSerializeHandler,
            };
            // Properties and parameters come from the two static initializers named above.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;

        }
        // Recorded on either branch so callers can tell which resolver produced the info.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// One-entry table; the member is Categories, and the writer emits it under
    /// PropName_categories.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSoundCategoriesResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.SoundCategory[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse),
            Converter = null,
            Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse)obj).Categories,
            Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse)obj).Categories = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Categories",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse).GetProperty("Categories", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.SoundCategory[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.SoundCategory[]>(options, info0);
        // Missing Categories throws a JsonException during deserialization.
        properties[0].IsRequired = true;
        // Declared non-null for read and write when nullable annotations are enforced.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Fast-path writer for GetSoundCategoriesResponse.
    /// </summary>
    private void GetSoundCategoriesResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundCategoriesResponse? value)
    {

        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // A null Categories is skipped, giving {} for a non-null response with no categories
        // array.
        if (value.Categories is { } value_Categories)
        {
            writer.WritePropertyName(PropName_categories);
            // SoundCategoryArraySerializeHandler writes every element of the array.
            SoundCategoryArraySerializeHandler(writer, value_Categories);
        }

        writer.WriteEndObject();
    }

    /// <summary>
    /// Single collected value, matched by name to Categories and placed through the object
    /// initializer.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] GetSoundCategoriesResponseCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            Name = "Categories",
            ParameterType = typeof(global::Obvoto.WaveLink.SoundCategory[]),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
    };
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
#pragma warning disable CA1062 // Validate arguments of public methods
    public JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse> GetSoundsResponse => _GetSoundsResponse ??= (JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse));
#pragma warning restore CA1062 // Validate arguments of public methods

    /// <summary>
    /// Type info for GetSoundsResponse, built in the same two-branch way as the other responses.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse> Create_GetSoundsResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse()
                {
                    // args[0] holds the Sounds array gathered while reading.
                    Sounds = ((global::Obvoto.WaveLink.SoundConfig[])args[0])
                },
                PropertyMetadataInitializer = _ => GetSoundsResponsePropInit(options),
                ConstructorParameterMetadataInitializer = GetSoundsResponseCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = GetSoundsResponseSerializeHandler,
            };
            // Combines the object values with the options; member tables are produced by the
            // initializers.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;

        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// One-entry table for GetSoundsResponse covering Sounds.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] GetSoundsResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.WaveLink.SoundConfig[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse),
            Converter = null,
            Getter = static obj => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse)obj).Sounds,
            Setter = static (obj, value) => ((global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse)obj).Sounds = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Sounds",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse).GetProperty("Sounds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.WaveLink.SoundConfig[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.WaveLink.SoundConfig[]>(options, info0);
        // JSON without Sounds makes deserialization throw a JsonException.
        properties[0].IsRequired = true;
        // Non-null declarations for Sounds, applied when nullable annotations are respected.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Fast-path writer for GetSoundsResponse.
    /// </summary>
    private void GetSoundsResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.WaveLink.Services.WebSocket.Dto.GetSoundsResponse? value)
    {

        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // A null Sounds is omitted, while a non-null response still gets its braces.
        if (value.Sounds is { } value_Sounds)
        {
            writer.WritePropertyName(PropName_sounds);
            // SoundConfigArraySerializeHandler writes the array after the PropName_sounds name.
            SoundConfigArraySerializeHandler(writer, value_Sounds);
        }

        // Closes the object so the writer's depth returns to where it was before this handler.
        writer.WriteEndObject();
    }
}
